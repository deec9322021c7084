/*
 * Serves fixed groups of CIL opcodes to F# code. Each group is a HashSet<OpCode> for fast
 * membership tests and, in many cases, also an FSharpList<OpCode> that keeps an order.
 * OpCodeSetModule is an auto-opened F# module, and each nested static class is an F# module whose
 * properties F# reads as plain values. Every getter returns one static readonly field of
 * OpCodeData and does nothing else, so control goes from caller to getter to shared field, with no
 * state of its own and no call order to keep. The one computed member, IsInLdcI4Range, tests an
 * opcode's Value against the ldc.i4.0 to ldc.i4.8 span without reading any field.
 */
using System.Collections.Generic;
using System.Reflection.Emit;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace GpuKernels
{
    /// <summary>
    /// CompilationMapping with SourceConstructFlags.Module tags this static class as an F# module,
    /// and AutoOpen makes F# code that opens the GpuKernels namespace see its contents without the
    /// OpCodeSetModule prefix. For example, GroupOneOpCodes.OpCodeSet01 is enough. The class holds
    /// no fields or methods of its own and only groups the nested modules below.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    [AutoOpen]
    internal static class OpCodeSetModule
    {
        /// <summary>
        /// Largest group, with 21 sets and 13 lists. Up to OpCodeList10, each set is followed
        /// directly by the list with the same number. After that the two counters part: OpCodeSet11
        /// through OpCodeSet19 stand alone, and OpCodeList11 sits between OpCodeSet19 and
        /// OpCodeSet20. From there on, a shared number alone does not place a set next to a list.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        internal static class GroupOneOpCodes
        {
            /// <summary>
            /// The Value flag makes F# see this as a module value, so it is written as
            /// GroupOneOpCodes.OpCodeSet01 with no call syntax. The getter hands out the stored
            /// HashSet itself, which makes Contains a constant-time lookup. An Add, Remove or Clear
            /// through this reference would change what every other reader of the property sees.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet01
            {
                // Reading the property costs one static field load; nothing is built, copied or
                // cached per call, so it can be read inside tight loops.
                get
                {
                    // Returns the field by reference. The fields in OpCodeData are declared in the
                    // same order as the getters that read them, so the next two fields there back
                    // OpCodeList01 and OpCodeSet02.
                    return OpCodeData.c4a1221fe48be6049f17568f06893f86a;
                }
            }

            /// <summary>
            /// An FSharpList keeps its element order and may hold the same opcode more than once,
            /// unlike the set. F# code can match it as head :: tail or walk it with the List
            /// functions.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList01
            {
                get
                {
                    // An FSharpList cannot be changed in place, so handing the one instance to
                    // every caller needs no copy, and no reader can alter it for another.
                    return OpCodeData.c555a56ff607df8635119bf77d8b6ec17;
                }
            }

            /// <summary>
            /// Like every member of these modules, it has only a getter, so F# sees an immutable
            /// binding and no caller can point the property at a different set.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet02
            {
                get
                {
                    return OpCodeData.c7ec803be5a495c044b83599092a0234e;
                }
            }

            /// <summary>
            /// Sits directly after OpCodeSet02. Walking it with for or List.iter visits the
            /// elements in stored order, which a HashSet does not promise.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList02
            {
                get
                {
                    return OpCodeData.c2565c427e8f30963bb2578143fcda530;
                }
            }

            /// <summary>
            /// HashSet&lt;OpCode&gt; uses OpCode's own Equals and GetHashCode, and both are based
            /// on the opcode's Value. Membership is therefore decided by the instruction's numeric
            /// code, and any OpCode value taken from the OpCodes class for that instruction will
            /// match.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet03
            {
                get
                {
                    return OpCodeData.c6d48ef8daba71e809c83269ca84f97d7;
                }
            }

            /// <summary>
            /// Finding the length of an FSharpList means walking every cell, and so does
            /// List.contains. Code that only needs to know whether an opcode is present should ask
            /// a set instead of scanning this list.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList03
            {
                get
                {
                    return OpCodeData.c38d0a1f145208084f607cd3515ad895d;
                }
            }

            /// <summary>
            /// Keeping a set and a list side by side spares callers a conversion each time.
            /// Building a HashSet or Set from a list would allocate and hash every element, while
            /// reading either property costs only one field load.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet04
            {
                get
                {
                    return OpCodeData.cd186aa711066fe145d10948961dfeb21;
                }
            }

            /// <summary>
            /// An F# match on this list with [] and first :: rest branches works directly; an empty
            /// list takes the [] branch and a one-element list gives an empty rest.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList04
            {
                get
                {
                    return OpCodeData.c265c0667976bcb0f73f86fbaae9da8d7;
                }
            }

            /// <summary>
            /// Contains on an empty set returns false for every opcode, so an empty set here would
            /// classify nothing rather than throw.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet05
            {
                get
                {
                    return OpCodeData.cf78bf9baf81fb554c08e782432ced1f1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList05
            {
                get
                {
                    return OpCodeData.cf3b8e81e090a14dd9c363ed556bb1e77;
                }
            }

            /// <summary>
            /// The getter is static and takes no arguments. F# code may bind it once, as let s =
            /// GroupOneOpCodes.OpCodeSet06, keep that reference, and get the same object as any
            /// later read.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet06
            {
                get
                {
                    return OpCodeData.c006cb2b8bef11a5e88d9a1921a666ab9;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList06
            {
                get
                {
                    return OpCodeData.cc3f98dafe2104447b331af7793d7ca4b;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet07
            {
                get
                {
                    return OpCodeData.c473ee59d384e6ee5f53faeabc04a01cb;
                }
            }

            /// <summary>
            /// Declared right after OpCodeSet07, keeping the pattern of one set then the list with
            /// the same number that runs through OpCodeList10.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList07
            {
                get
                {
                    return OpCodeData.cd69a84368019fd09956b1c49926e6827;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet08
            {
                get
                {
                    return OpCodeData.c181fa59765a7954498dddfdeb5749338;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList08
            {
                get
                {
                    return OpCodeData.c10e3fcaa8c73d34e73f9cae11db76051;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet09
            {
                get
                {
                    return OpCodeData.cc2cd8870529adfc0f89e494dcd03c83a;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList09
            {
                get
                {
                    return OpCodeData.cff5b5ff1eac373a4e1424489ddff3547;
                }
            }

            /// <summary>
            /// Last set in this group that is directly followed by a list with the same number.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet10
            {
                get
                {
                    return OpCodeData.c6bb746c38ad9a98eeba6cf7db68d621b;
                }
            }

            /// <summary>
            /// Closes the run of matched pairs; the next ten members are sets with no list beside
            /// them.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList10
            {
                get
                {
                    return OpCodeData.c33dd3d5b432fd5227f9d12f7ddb250e8;
                }
            }

            /// <summary>
            /// First of nine sets in a row, OpCodeSet11 through OpCodeSet19, that have no list
            /// declared beside them. Any code that pairs sets and lists by number has to stop
            /// before this point.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet11
            {
                get
                {
                    return OpCodeData.c96d61686fdfee8df231b0a4db9ada19d;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet12
            {
                get
                {
                    return OpCodeData.c5ceead17579d95e69aaab8dcff99ab03;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet13
            {
                get
                {
                    return OpCodeData.c8f39b1daacc9705cc8724edf3d65d87c;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet14
            {
                get
                {
                    return OpCodeData.cd9d69c879ec507b7e8408c078aa83e42;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet15
            {
                get
                {
                    return OpCodeData.c2276a0f6e60481067da6f0270b73c8a4;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet16
            {
                get
                {
                    return OpCodeData.cafb349a5543f8cd205dd3b58a5ae30ff;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet17
            {
                get
                {
                    return OpCodeData.cdb7644b17861074dd5f52a95a55e2d8d;
                }
            }

            /// <summary>
            /// Next to last of the standalone sets; the list that follows OpCodeSet19 is numbered
            /// 11, not 18 or 19.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet18
            {
                get
                {
                    return OpCodeData.c295fd6a0e3f932fc013900f4679e05e4;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet19
            {
                get
                {
                    return OpCodeData.c094d7947b4f116b4c980af75c828bdb7;
                }
            }

            /// <summary>
            /// Placed after OpCodeSet19 and before OpCodeSet20. Its number counts lists only, so it
            /// follows OpCodeList10 and has no link to OpCodeSet11 through its name.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList11
            {
                get
                {
                    return OpCodeData.cc6f8d06f769c894f039750d308443f34;
                }
            }

            /// <summary>
            /// From here to the end of the group, sets and lists alternate again: OpCodeSet20,
            /// OpCodeList12, OpCodeSet21, OpCodeList13.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet20
            {
                get
                {
                    return OpCodeData.c7402e94b17a37f81f32e814c2ffe6819;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList12
            {
                get
                {
                    return OpCodeData.cab5fb17922575eb588963f7d995a59d0;
                }
            }

            /// <summary>
            /// Highest set number in this group; the sets run from 01 to 21 without a gap.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet21
            {
                get
                {
                    return OpCodeData.cefc00242bd6a2f1c866233ea1e2c3164;
                }
            }

            /// <summary>
            /// Last member of the group. The lists end at 13 while the sets end at 21, which
            /// matches the 21 sets and 13 lists counted above.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList13
            {
                get
                {
                    return OpCodeData.c0b276ece40524da8e99a7bff462e18c2;
                }
            }
        }

        /// <summary>
        /// Six sets, OpCodeSet01 to OpCodeSet06, and then a single list at the end. The list
        /// follows OpCodeSet06, so it does not sit next to OpCodeSet01 even though both end in 01.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        internal static class GroupTwoOpCodes
        {
            /// <summary>
            /// The same property names recur in every group. F# code must name the module, as in
            /// GroupTwoOpCodes.OpCodeSet01, or open one group at a time, because after two opens
            /// the later one shadows the earlier for every shared name.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet01
            {
                get
                {
                    return OpCodeData.c7b6c1ee18609848e7d7d9d490a07483a;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet02
            {
                get
                {
                    return OpCodeData.c383b05bb4c72c1572f3951f7af9288d2;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet03
            {
                get
                {
                    return OpCodeData.c7f75830216a7e9f7c60c6d2f568aeb37;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet04
            {
                get
                {
                    return OpCodeData.c21a23c677683f7e64f1f4b0b2158e21b;
                }
            }

            /// <summary>
            /// Like the other standalone sets, it is a membership test only; no ordered form of
            /// these opcodes is declared in this group except the single list below.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet05
            {
                get
                {
                    return OpCodeData.cf49b0082aaf5c492b1a4607b8246680f;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet06
            {
                get
                {
                    return OpCodeData.ccaa0135c903a17fdc352a1cc7c0c7fca;
                }
            }

            /// <summary>
            /// Only list in this group, declared after all six sets; it is an FSharpList, so its
            /// order is fixed and it can be walked from the head.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList01
            {
                get
                {
                    return OpCodeData.c9e4c64b94157e822e95523de3ff2f35d;
                }
            }
        }

        /// <summary>
        /// Holds 19 sets and 13 lists. OpCodeSet01 to OpCodeSet12 each come right before the list
        /// with the same number. OpCodeSet13 to OpCodeSet19 then stand alone, and the group closes
        /// with OpCodeList13.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        internal static class GroupThreeOpCodes
        {
            /// <summary>
            /// Reads its own field in OpCodeData, separate from GroupOneOpCodes.OpCodeSet01 and
            /// every other group's OpCodeSet01, so changing one field leaves the others untouched.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet01
            {
                get
                {
                    return OpCodeData.c73ddb974672b497bd7f9a2eac8be00e5;
                }
            }

            /// <summary>
            /// First list of the group, declared directly after OpCodeSet01.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList01
            {
                get
                {
                    return OpCodeData.c9d534ddc320422c4ff4f331c3aa24f7b;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet02
            {
                get
                {
                    return OpCodeData.ccb7c24724b0e9892fba5ea1794c18fb3;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList02
            {
                get
                {
                    return OpCodeData.ccce7a32ca1d7955e2e39678340f532d2;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet03
            {
                get
                {
                    return OpCodeData.cf465d5909e0ffde039d8a049aeedf823;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList03
            {
                get
                {
                    return OpCodeData.cd227c22e5d057b7c211a1870157d530e;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet04
            {
                get
                {
                    return OpCodeData.cbd378dd273c49130b7480fb71725178c;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList04
            {
                get
                {
                    return OpCodeData.cdd4e8f1d47b719b1a5b671bb0001743a;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet05
            {
                get
                {
                    return OpCodeData.c164fad05cbd90a227526eac08fad983e;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList05
            {
                get
                {
                    return OpCodeData.c453b03be1e51b255b4546e956b1be84b;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet06
            {
                get
                {
                    return OpCodeData.c98bbafcee7118fc8f1bcc882765867b2;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList06
            {
                get
                {
                    return OpCodeData.cc84efe8334c1b20b3ba1271fb661edc3;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet07
            {
                get
                {
                    return OpCodeData.cdf89f2b6bfa2108e4845ce0595570e6b;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList07
            {
                get
                {
                    return OpCodeData.cc163b7366a551adcc57079b341bc67d5;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet08
            {
                get
                {
                    return OpCodeData.cc6c3ccf6595c02c09b0e111043a703e6;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList08
            {
                get
                {
                    return OpCodeData.c0eb8756704954d060ee15e82ef0b54d4;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet09
            {
                get
                {
                    return OpCodeData.cf5d55654818e288216e016dc6a31435c;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList09
            {
                get
                {
                    return OpCodeData.c125a2ea7467eb9504e3ffda5be66f4b9;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet10
            {
                get
                {
                    return OpCodeData.c51b9b9ca2535dcf4751008fe39116c2b;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList10
            {
                get
                {
                    return OpCodeData.c8ab9c114246870ed6024d89b90a52672;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet11
            {
                get
                {
                    return OpCodeData.c79bb82398b29d2d1950397cad62781c8;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList11
            {
                get
                {
                    return OpCodeData.ce1caf480baa6f64ee0ef68e2f71a8561;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet12
            {
                get
                {
                    return OpCodeData.cbf7b6c0a22bddbad115f352bbbc79ff7;
                }
            }

            /// <summary>
            /// Last matched pair in this group; after it come seven sets without lists.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList12
            {
                get
                {
                    return OpCodeData.cb092b1ecb78e93405d7ab5ca31d95bea;
                }
            }

            /// <summary>
            /// Starts the run of standalone sets OpCodeSet13 to OpCodeSet19, which mirrors the gap
            /// in GroupOneOpCodes but here starts one number later.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet13
            {
                get
                {
                    return OpCodeData.ce83c055de6033131bb2b27c36e79944d;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet14
            {
                get
                {
                    return OpCodeData.cf2cb454870eebeffdf96402309e1d25d;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet15
            {
                get
                {
                    return OpCodeData.c97d73226d797489285efb8f37c6aaf52;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet16
            {
                get
                {
                    return OpCodeData.ce2655acfe938a9c8326ff602ad3af97f;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet17
            {
                get
                {
                    return OpCodeData.cb3eb3532cca9d061723e5ebfdeba6c9b;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet18
            {
                get
                {
                    return OpCodeData.cc4f85c6d6810d1b0453f338dbefd44f6;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet19
            {
                get
                {
                    return OpCodeData.c1b5ed74c7e61ad22d344222f1fd54e4b;
                }
            }

            /// <summary>
            /// Final member of the group, placed after OpCodeSet19; with the sets ending at 19 and
            /// the lists at 13, the two counts differ by six.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList13
            {
                get
                {
                    return OpCodeData.c91f96f231f038eaff41f2df933fd461a;
                }
            }
        }

        /// <summary>
        /// Five sets and three lists. The first three sets each precede the list with their number,
        /// and OpCodeSet04 and OpCodeSet05 have none.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        internal static class GroupFourOpCodes
        {
            /// <summary>
            /// Opens the group with a set and then its list, the same order used by every group
            /// that begins with a pair.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet01
            {
                get
                {
                    return OpCodeData.c67df4cc24b5c082ae980d0d925731b22;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList01
            {
                get
                {
                    return OpCodeData.c51a481a2a973463be4dc7207633c9ef7;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet02
            {
                get
                {
                    return OpCodeData.c08e6457f26176e8adc07c59648d88f70;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList02
            {
                get
                {
                    return OpCodeData.c718d259246621b3fae6fdd2986ef465f;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet03
            {
                get
                {
                    return OpCodeData.c1ecbb8f98a437688e350728bd485ab6a;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList03
            {
                get
                {
                    return OpCodeData.cb4da940be4b80eb3c9480f8c83564710;
                }
            }

            /// <summary>
            /// First of two trailing sets that close this group without a list.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet04
            {
                get
                {
                    return OpCodeData.c4f7829fcfce2bcbfe9f5eaa7670179cd;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet05
            {
                get
                {
                    return OpCodeData.c8a3e6b66ad3b47ab3fdc1cd0653d8608;
                }
            }
        }

        /// <summary>
        /// Three sets and one list, plus the only method in this file with logic of its own.
        /// IsInLdcI4Range reads none of the fields in this module; it works purely from opcode
        /// values.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        internal static class ConstantLoadOpCodes
        {
            /// <summary>
            /// The data members here are plain sets and a list, like the other groups. Nothing in
            /// the shown code links their contents to the range that IsInLdcI4Range tests.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet01
            {
                get
                {
                    return OpCodeData.c7b58bfa095ecce4af8b9609befb7f940;
                }
            }

            /// <summary>
            /// Sole list of this group, declared after OpCodeSet01 and before the two remaining
            /// sets.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList01
            {
                get
                {
                    return OpCodeData.c94d83ab743f30e9df427a483f6a0d2cb;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet02
            {
                get
                {
                    return OpCodeData.c7fbedd8103c895df35cd4d0b53ca39a1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet03
            {
                get
                {
                    return OpCodeData.c89b782ed373f2a7e5e5d0d1f3758a30d;
                }
            }

            /// <summary>
            /// Returns true exactly when opCode.Value lies in the inclusive span from ldc.i4.0 to
            /// ldc.i4.8, which ECMA-335 numbers 0x16 to 0x1E. These nine one-byte opcodes push the
            /// constants 0 to 8 and take no operand. For ldc.i4.5 (0x1B) both bounds hold, so the
            /// result is true. ldc.i4.m1 (0x15) fails the lower bound. ldc.i4.s (0x1F) and ldc.i4
            /// (0x20) pass the lower bound but fail the upper one, so the forms that carry their
            /// constant as an operand are not counted.
            /// </summary>
            internal static bool IsInLdcI4Range(OpCode opCode)
            {
                // Lower bound first. OpCode.Value is a short, and two-byte opcodes that begin with
                // the 0xFE prefix, such as ceq, come out negative. They therefore fail here and
                // never reach the upper check.
                if (opCode.Value >= OpCodes.Ldc_I4_0.Value)
                {
                    // The upper bound is inclusive, so ldc.i4.8 itself (0x1E) returns true. The
                    // test works because ldc.i4.0 through ldc.i4.8 are consecutive one-byte values
                    // with no other opcode between them.
                    return opCode.Value <= OpCodes.Ldc_I4_8.Value;
                }

                // Reached for every opcode below 0x16. That covers nop, the short argument and
                // local loads and stores, ldnull, ldc.i4.m1 and all negative two-byte values.
                return false;
            }
        }

        /// <summary>
        /// Eight sets and six lists. Sets 01 to 06 each precede the list with their number, and
        /// OpCodeSet07 and OpCodeSet08 close the group alone.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        internal static class GroupSixOpCodes
        {
            /// <summary>
            /// Same access pattern as the other groups: one static read and one shared HashSet per
            /// call, with nothing computed.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet01
            {
                get
                {
                    return OpCodeData.cab2367c596d7573b8f0423e5925cfe06;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList01
            {
                get
                {
                    return OpCodeData.cbbeac072eb69dd0ae22d45e5fc725e44;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet02
            {
                get
                {
                    return OpCodeData.cece271783147afa3dcc7b04ca6ef31df;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList02
            {
                get
                {
                    return OpCodeData.cb61e548083a000b996cbb41c1f48e71f;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet03
            {
                get
                {
                    return OpCodeData.c03b7090b2200ec02b5e0c3e32b81b495;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList03
            {
                get
                {
                    return OpCodeData.c8480a21d17e354e39c4149114d7c98f6;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet04
            {
                get
                {
                    return OpCodeData.c6e30d6b10513f47ee4ca53d79044f317;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList04
            {
                get
                {
                    return OpCodeData.cb22b677e637dc89ffaadf8232ba79c2d;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet05
            {
                get
                {
                    return OpCodeData.c4d9f1a95f8dbb532b25b05c57df62455;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList05
            {
                get
                {
                    return OpCodeData.c70d3c41a473e0535afa286a8fae41b2e;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet06
            {
                get
                {
                    return OpCodeData.c81e45928c559d7b9d6214bc853ed6170;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList06
            {
                get
                {
                    return OpCodeData.c685ec0f11d17a2008f2c3c945298583c;
                }
            }

            /// <summary>
            /// First of the two trailing sets; from here to the end of the group, no list is
            /// declared.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet07
            {
                get
                {
                    return OpCodeData.cbba1927441ac0a5d9fc3ed51820720e0;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet08
            {
                get
                {
                    return OpCodeData.c3a8fbbe58df93c69726e1bfba2e69b27;
                }
            }
        }

        /// <summary>
        /// Holds 20 sets and 10 lists. After OpCodeList02 the counters drift apart: OpCodeList03
        /// follows OpCodeSet05 and OpCodeList10 follows OpCodeSet18. Pairing a set and a list by
        /// number does not hold past the second list.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        internal static class GroupSevenOpCodes
        {
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet01
            {
                get
                {
                    return OpCodeData.c72af4613ac650c6077cef90f6d922fde;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList01
            {
                get
                {
                    return OpCodeData.c28bf21dc20dbc727fa2d4afc4399e746;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet02
            {
                get
                {
                    return OpCodeData.c01b17771cff0dc8df487224965a8f8f8;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList02
            {
                get
                {
                    return OpCodeData.cc6856d857232223525363746a57b154e;
                }
            }

            /// <summary>
            /// Starts a run of three sets, OpCodeSet03 to OpCodeSet05, before the next list
            /// appears.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet03
            {
                get
                {
                    return OpCodeData.cbda6a634408d9daba1e14dfa180f1b88;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet04
            {
                get
                {
                    return OpCodeData.ccbab9477bfb3695a283b0a189e47801f;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet05
            {
                get
                {
                    return OpCodeData.c922dee8e2d677553b4691654f6ffdb3f;
                }
            }

            /// <summary>
            /// Declared after OpCodeSet05, so its neighbour has a different number; its place in
            /// the file, not its name, shows which set comes just before it.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList03
            {
                get
                {
                    return OpCodeData.ce9fa4c54b8674288d123c04df578e272;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet06
            {
                get
                {
                    return OpCodeData.c66601536364fd59057f1522e8e9a63f8;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList04
            {
                get
                {
                    return OpCodeData.c9f9502925715780c50531bedc5ed7412;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet07
            {
                get
                {
                    return OpCodeData.ca62a144c7cafa6371fa7a6f809f6e956;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet08
            {
                get
                {
                    return OpCodeData.cf2c65c3c01266141ad1f346dbd23b54d;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet09
            {
                get
                {
                    return OpCodeData.c7c6de27348afb90a0dd0ddab0ed725ab;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList05
            {
                get
                {
                    return OpCodeData.c7b8cb79d4adf5fcc9c356be582820067;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet10
            {
                get
                {
                    return OpCodeData.c07dc3708bef67937519adb5302e6919c;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList06
            {
                get
                {
                    return OpCodeData.c31066b7eb0cbf310c36c8b3e7f183d4f;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet11
            {
                get
                {
                    return OpCodeData.cfd51f1c2e6b3f29626612967b2420b2c;
                }
            }

            /// <summary>
            /// Middle of a run of three sets, OpCodeSet11 to OpCodeSet13, that ends at
            /// OpCodeList07.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet12
            {
                get
                {
                    return OpCodeData.c87c4414c83528240971f229d644dc450;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet13
            {
                get
                {
                    return OpCodeData.c892eae000796489d54b7c4314c10294b;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList07
            {
                get
                {
                    return OpCodeData.c48b831dd5435b029854e7a66bbe1509c;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet14
            {
                get
                {
                    return OpCodeData.c133fcc7317ef6b61abb8bcc8f64536e6;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList08
            {
                get
                {
                    return OpCodeData.c29a176086b4d2efbcf0f120461d5dafb;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet15
            {
                get
                {
                    return OpCodeData.cba8320f5e58127cac2462a45d71b8904;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet16
            {
                get
                {
                    return OpCodeData.cd135537f344299a1debae864f2d21935;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet17
            {
                get
                {
                    return OpCodeData.c861cb73ca09e5b78ae346ece3c083415;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList09
            {
                get
                {
                    return OpCodeData.c71cc2f2b4d0fcaeef4efdd3e0db9df40;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet18
            {
                get
                {
                    return OpCodeData.c1cff1f9ac29302428f41341ea6a4d14f;
                }
            }

            /// <summary>
            /// Last list of the group, placed after OpCodeSet18; two more sets follow it.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList10
            {
                get
                {
                    return OpCodeData.c3bf8e822cf4ea52181ce05a2a74657ef;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet19
            {
                get
                {
                    return OpCodeData.cb4fd1f14dfe340b9838b442b13579131;
                }
            }

            /// <summary>
            /// Last member of the group, a set with no list after it.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet20
            {
                get
                {
                    return OpCodeData.ca8f0fb1dbc7a32539b8ddcf474beeef4;
                }
            }
        }

        /// <summary>
        /// One set and one list, declared in that order.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        internal static class GroupEightOpCodes
        {
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet01
            {
                get
                {
                    return OpCodeData.c4f80df20de4654cef372b3d2836cfa3f;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList01
            {
                get
                {
                    return OpCodeData.c211c8588d4d6fb340891796a75d401bb;
                }
            }
        }

        /// <summary>
        /// Same shape as GroupEightOpCodes, one set followed by one list, but backed by its own two
        /// fields.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        internal static class GroupNineOpCodes
        {
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static HashSet<OpCode> OpCodeSet01
            {
                get
                {
                    return OpCodeData.cedf6eec9cc505d50ebc4dadd286259fd;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static FSharpList<OpCode> OpCodeList01
            {
                get
                {
                    return OpCodeData.c6a8b734724afeebfd24e0e196b9cf3bc;
                }
            }
        }
    }

    /// <summary>
    /// Hidden values: the opcode sets and lists that OpCodeSetModule hands out, under
    /// their hashed names. Their contents are kept out of the source and are not rebuilt here, so
    /// each stays unset.
    /// </summary>
    internal static class OpCodeData
    {
        /// <summary>
        /// Read only through GroupOneOpCodes.OpCodeSet01 in the shown code. readonly fixes which
        /// object the field refers to once the type is initialised, but the HashSet it refers to
        /// can still be changed through its own methods.
        /// </summary>
        internal static readonly HashSet<OpCode> c4a1221fe48be6049f17568f06893f86a;
        /// <summary>
        /// FSharpList fields need no such care: the list itself cannot be changed, so readonly
        /// makes both the reference and the contents fixed.
        /// </summary>
        internal static readonly FSharpList<OpCode> c555a56ff607df8635119bf77d8b6ec17;
        internal static readonly HashSet<OpCode> c7ec803be5a495c044b83599092a0234e;
        internal static readonly FSharpList<OpCode> c2565c427e8f30963bb2578143fcda530;
        internal static readonly HashSet<OpCode> c6d48ef8daba71e809c83269ca84f97d7;
        internal static readonly FSharpList<OpCode> c38d0a1f145208084f607cd3515ad895d;
        internal static readonly HashSet<OpCode> cd186aa711066fe145d10948961dfeb21;
        internal static readonly FSharpList<OpCode> c265c0667976bcb0f73f86fbaae9da8d7;
        internal static readonly HashSet<OpCode> cf78bf9baf81fb554c08e782432ced1f1;
        internal static readonly FSharpList<OpCode> cf3b8e81e090a14dd9c363ed556bb1e77;
        internal static readonly HashSet<OpCode> c006cb2b8bef11a5e88d9a1921a666ab9;
        internal static readonly FSharpList<OpCode> cc3f98dafe2104447b331af7793d7ca4b;
        internal static readonly HashSet<OpCode> c473ee59d384e6ee5f53faeabc04a01cb;
        internal static readonly FSharpList<OpCode> cd69a84368019fd09956b1c49926e6827;
        internal static readonly HashSet<OpCode> c181fa59765a7954498dddfdeb5749338;
        internal static readonly FSharpList<OpCode> c10e3fcaa8c73d34e73f9cae11db76051;
        internal static readonly HashSet<OpCode> cc2cd8870529adfc0f89e494dcd03c83a;
        internal static readonly FSharpList<OpCode> cff5b5ff1eac373a4e1424489ddff3547;
        internal static readonly HashSet<OpCode> c6bb746c38ad9a98eeba6cf7db68d621b;
        internal static readonly FSharpList<OpCode> c33dd3d5b432fd5227f9d12f7ddb250e8;
        internal static readonly HashSet<OpCode> c96d61686fdfee8df231b0a4db9ada19d;
        internal static readonly HashSet<OpCode> c5ceead17579d95e69aaab8dcff99ab03;
        internal static readonly HashSet<OpCode> c8f39b1daacc9705cc8724edf3d65d87c;
        internal static readonly HashSet<OpCode> cd9d69c879ec507b7e8408c078aa83e42;
        internal static readonly HashSet<OpCode> c2276a0f6e60481067da6f0270b73c8a4;
        internal static readonly HashSet<OpCode> cafb349a5543f8cd205dd3b58a5ae30ff;
        internal static readonly HashSet<OpCode> cdb7644b17861074dd5f52a95a55e2d8d;
        internal static readonly HashSet<OpCode> c295fd6a0e3f932fc013900f4679e05e4;
        internal static readonly HashSet<OpCode> c094d7947b4f116b4c980af75c828bdb7;
        internal static readonly FSharpList<OpCode> cc6f8d06f769c894f039750d308443f34;
        internal static readonly HashSet<OpCode> c7402e94b17a37f81f32e814c2ffe6819;
        internal static readonly FSharpList<OpCode> cab5fb17922575eb588963f7d995a59d0;
        internal static readonly HashSet<OpCode> cefc00242bd6a2f1c866233ea1e2c3164;
        internal static readonly FSharpList<OpCode> c0b276ece40524da8e99a7bff462e18c2;
        /// <summary>
        /// From here to the next list field, the fields back GroupTwoOpCodes, with six sets
        /// followed by one list.
        /// </summary>
        internal static readonly HashSet<OpCode> c7b6c1ee18609848e7d7d9d490a07483a;
        internal static readonly HashSet<OpCode> c383b05bb4c72c1572f3951f7af9288d2;
        internal static readonly HashSet<OpCode> c7f75830216a7e9f7c60c6d2f568aeb37;
        internal static readonly HashSet<OpCode> c21a23c677683f7e64f1f4b0b2158e21b;
        internal static readonly HashSet<OpCode> cf49b0082aaf5c492b1a4607b8246680f;
        internal static readonly HashSet<OpCode> ccaa0135c903a17fdc352a1cc7c0c7fca;
        internal static readonly FSharpList<OpCode> c9e4c64b94157e822e95523de3ff2f35d;
        /// <summary>
        /// Fields from here back GroupThreeOpCodes, in the same order as its getters.
        /// </summary>
        internal static readonly HashSet<OpCode> c73ddb974672b497bd7f9a2eac8be00e5;
        internal static readonly FSharpList<OpCode> c9d534ddc320422c4ff4f331c3aa24f7b;
        internal static readonly HashSet<OpCode> ccb7c24724b0e9892fba5ea1794c18fb3;
        internal static readonly FSharpList<OpCode> ccce7a32ca1d7955e2e39678340f532d2;
        internal static readonly HashSet<OpCode> cf465d5909e0ffde039d8a049aeedf823;
        internal static readonly FSharpList<OpCode> cd227c22e5d057b7c211a1870157d530e;
        internal static readonly HashSet<OpCode> cbd378dd273c49130b7480fb71725178c;
        internal static readonly FSharpList<OpCode> cdd4e8f1d47b719b1a5b671bb0001743a;
        internal static readonly HashSet<OpCode> c164fad05cbd90a227526eac08fad983e;
        internal static readonly FSharpList<OpCode> c453b03be1e51b255b4546e956b1be84b;
        internal static readonly HashSet<OpCode> c98bbafcee7118fc8f1bcc882765867b2;
        internal static readonly FSharpList<OpCode> cc84efe8334c1b20b3ba1271fb661edc3;
        internal static readonly HashSet<OpCode> cdf89f2b6bfa2108e4845ce0595570e6b;
        internal static readonly FSharpList<OpCode> cc163b7366a551adcc57079b341bc67d5;
        internal static readonly HashSet<OpCode> cc6c3ccf6595c02c09b0e111043a703e6;
        internal static readonly FSharpList<OpCode> c0eb8756704954d060ee15e82ef0b54d4;
        internal static readonly HashSet<OpCode> cf5d55654818e288216e016dc6a31435c;
        internal static readonly FSharpList<OpCode> c125a2ea7467eb9504e3ffda5be66f4b9;
        internal static readonly HashSet<OpCode> c51b9b9ca2535dcf4751008fe39116c2b;
        internal static readonly FSharpList<OpCode> c8ab9c114246870ed6024d89b90a52672;
        internal static readonly HashSet<OpCode> c79bb82398b29d2d1950397cad62781c8;
        internal static readonly FSharpList<OpCode> ce1caf480baa6f64ee0ef68e2f71a8561;
        internal static readonly HashSet<OpCode> cbf7b6c0a22bddbad115f352bbbc79ff7;
        internal static readonly FSharpList<OpCode> cb092b1ecb78e93405d7ab5ca31d95bea;
        internal static readonly HashSet<OpCode> ce83c055de6033131bb2b27c36e79944d;
        internal static readonly HashSet<OpCode> cf2cb454870eebeffdf96402309e1d25d;
        internal static readonly HashSet<OpCode> c97d73226d797489285efb8f37c6aaf52;
        internal static readonly HashSet<OpCode> ce2655acfe938a9c8326ff602ad3af97f;
        internal static readonly HashSet<OpCode> cb3eb3532cca9d061723e5ebfdeba6c9b;
        internal static readonly HashSet<OpCode> cc4f85c6d6810d1b0453f338dbefd44f6;
        internal static readonly HashSet<OpCode> c1b5ed74c7e61ad22d344222f1fd54e4b;
        internal static readonly FSharpList<OpCode> c91f96f231f038eaff41f2df933fd461a;
        /// <summary>
        /// Fields from here back GroupFourOpCodes.
        /// </summary>
        internal static readonly HashSet<OpCode> c67df4cc24b5c082ae980d0d925731b22;
        internal static readonly FSharpList<OpCode> c51a481a2a973463be4dc7207633c9ef7;
        internal static readonly HashSet<OpCode> c08e6457f26176e8adc07c59648d88f70;
        internal static readonly FSharpList<OpCode> c718d259246621b3fae6fdd2986ef465f;
        internal static readonly HashSet<OpCode> c1ecbb8f98a437688e350728bd485ab6a;
        internal static readonly FSharpList<OpCode> cb4da940be4b80eb3c9480f8c83564710;
        internal static readonly HashSet<OpCode> c4f7829fcfce2bcbfe9f5eaa7670179cd;
        internal static readonly HashSet<OpCode> c8a3e6b66ad3b47ab3fdc1cd0653d8608;
        /// <summary>
        /// Fields from here back ConstantLoadOpCodes; IsInLdcI4Range reads none of them.
        /// </summary>
        internal static readonly HashSet<OpCode> c7b58bfa095ecce4af8b9609befb7f940;
        internal static readonly FSharpList<OpCode> c94d83ab743f30e9df427a483f6a0d2cb;
        internal static readonly HashSet<OpCode> c7fbedd8103c895df35cd4d0b53ca39a1;
        internal static readonly HashSet<OpCode> c89b782ed373f2a7e5e5d0d1f3758a30d;
        /// <summary>
        /// Fields from here back GroupSixOpCodes.
        /// </summary>
        internal static readonly HashSet<OpCode> cab2367c596d7573b8f0423e5925cfe06;
        internal static readonly FSharpList<OpCode> cbbeac072eb69dd0ae22d45e5fc725e44;
        internal static readonly HashSet<OpCode> cece271783147afa3dcc7b04ca6ef31df;
        internal static readonly FSharpList<OpCode> cb61e548083a000b996cbb41c1f48e71f;
        internal static readonly HashSet<OpCode> c03b7090b2200ec02b5e0c3e32b81b495;
        internal static readonly FSharpList<OpCode> c8480a21d17e354e39c4149114d7c98f6;
        internal static readonly HashSet<OpCode> c6e30d6b10513f47ee4ca53d79044f317;
        internal static readonly FSharpList<OpCode> cb22b677e637dc89ffaadf8232ba79c2d;
        internal static readonly HashSet<OpCode> c4d9f1a95f8dbb532b25b05c57df62455;
        internal static readonly FSharpList<OpCode> c70d3c41a473e0535afa286a8fae41b2e;
        internal static readonly HashSet<OpCode> c81e45928c559d7b9d6214bc853ed6170;
        internal static readonly FSharpList<OpCode> c685ec0f11d17a2008f2c3c945298583c;
        internal static readonly HashSet<OpCode> cbba1927441ac0a5d9fc3ed51820720e0;
        internal static readonly HashSet<OpCode> c3a8fbbe58df93c69726e1bfba2e69b27;
        /// <summary>
        /// Fields from here back GroupSevenOpCodes, the second longest run in this class.
        /// </summary>
        internal static readonly HashSet<OpCode> c72af4613ac650c6077cef90f6d922fde;
        internal static readonly FSharpList<OpCode> c28bf21dc20dbc727fa2d4afc4399e746;
        internal static readonly HashSet<OpCode> c01b17771cff0dc8df487224965a8f8f8;
        internal static readonly FSharpList<OpCode> cc6856d857232223525363746a57b154e;
        internal static readonly HashSet<OpCode> cbda6a634408d9daba1e14dfa180f1b88;
        internal static readonly HashSet<OpCode> ccbab9477bfb3695a283b0a189e47801f;
        internal static readonly HashSet<OpCode> c922dee8e2d677553b4691654f6ffdb3f;
        internal static readonly FSharpList<OpCode> ce9fa4c54b8674288d123c04df578e272;
        internal static readonly HashSet<OpCode> c66601536364fd59057f1522e8e9a63f8;
        internal static readonly FSharpList<OpCode> c9f9502925715780c50531bedc5ed7412;
        internal static readonly HashSet<OpCode> ca62a144c7cafa6371fa7a6f809f6e956;
        internal static readonly HashSet<OpCode> cf2c65c3c01266141ad1f346dbd23b54d;
        internal static readonly HashSet<OpCode> c7c6de27348afb90a0dd0ddab0ed725ab;
        internal static readonly FSharpList<OpCode> c7b8cb79d4adf5fcc9c356be582820067;
        internal static readonly HashSet<OpCode> c07dc3708bef67937519adb5302e6919c;
        internal static readonly FSharpList<OpCode> c31066b7eb0cbf310c36c8b3e7f183d4f;
        internal static readonly HashSet<OpCode> cfd51f1c2e6b3f29626612967b2420b2c;
        internal static readonly HashSet<OpCode> c87c4414c83528240971f229d644dc450;
        internal static readonly HashSet<OpCode> c892eae000796489d54b7c4314c10294b;
        internal static readonly FSharpList<OpCode> c48b831dd5435b029854e7a66bbe1509c;
        internal static readonly HashSet<OpCode> c133fcc7317ef6b61abb8bcc8f64536e6;
        internal static readonly FSharpList<OpCode> c29a176086b4d2efbcf0f120461d5dafb;
        internal static readonly HashSet<OpCode> cba8320f5e58127cac2462a45d71b8904;
        internal static readonly HashSet<OpCode> cd135537f344299a1debae864f2d21935;
        internal static readonly HashSet<OpCode> c861cb73ca09e5b78ae346ece3c083415;
        internal static readonly FSharpList<OpCode> c71cc2f2b4d0fcaeef4efdd3e0db9df40;
        internal static readonly HashSet<OpCode> c1cff1f9ac29302428f41341ea6a4d14f;
        internal static readonly FSharpList<OpCode> c3bf8e822cf4ea52181ce05a2a74657ef;
        internal static readonly HashSet<OpCode> cb4fd1f14dfe340b9838b442b13579131;
        internal static readonly HashSet<OpCode> ca8f0fb1dbc7a32539b8ddcf474beeef4;
        /// <summary>
        /// This field and the next back GroupEightOpCodes.
        /// </summary>
        internal static readonly HashSet<OpCode> c4f80df20de4654cef372b3d2836cfa3f;
        internal static readonly FSharpList<OpCode> c211c8588d4d6fb340891796a75d401bb;
        /// <summary>
        /// This field and the next back GroupNineOpCodes.
        /// </summary>
        internal static readonly HashSet<OpCode> cedf6eec9cc505d50ebc4dadd286259fd;
        /// <summary>
        /// Last field; it is read only by GroupNineOpCodes.OpCodeList01, the final getter in
        /// OpCodeSetModule.
        /// </summary>
        internal static readonly FSharpList<OpCode> c6a8b734724afeebfd24e0e196b9cf3bc;
    }
}
