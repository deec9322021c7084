/*
 * Exposes a fixed set of pairs as read-only static properties, grouped into operators and
 * intrinsics, where each pair joins a MethodInfo with an ICustomCallBuilder. No pair is built
 * here. Every getter returns a field of OverridesStartup as it stands, so the value and when it is
 * set are decided there. The CompilationMapping attributes mark the classes as modules and each
 * property as a value, so F# code sees them as module values.
 */
using System;
using System.Reflection;
using static Alea.Constructs;
using static Alea.Builders;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using C = Alea.Overrides.CustomCallBuilders;

namespace Alea
{
    /// <summary>
    /// AutoOpen makes F# code that opens the Alea namespace see these members without qualifying
    /// them by Overrides.
    /// </summary>
    [AutoOpen]
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Overrides
    {
        /// <summary>
        /// Holds no state of its own, so each read returns whatever the matching OverridesStartup
        /// field holds at that moment.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        public static class CustomCallBuilders
        {
            #region Operators

            /// <summary>
            /// In each Tuple, Item1 is the MethodInfo and Item2 the builder meant for it, so the
            /// two always travel together.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorPowInteger
            {
                get { return OverridesStartup.operatorPowInteger; }
            }

            /// <summary>
            /// Each right and left pipe form has its own field, so changing one form leaves the
            /// others untouched.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorPipeRight
            {
                get { return OverridesStartup.operatorPipeRight; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorPipeRight2
            {
                get { return OverridesStartup.operatorPipeRight2; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorPipeRight3
            {
                get { return OverridesStartup.operatorPipeRight3; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorPipeLeft
            {
                get { return OverridesStartup.operatorPipeLeft; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorPipeLeft2
            {
                get { return OverridesStartup.operatorPipeLeft2; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorPipeLeft3
            {
                get { return OverridesStartup.operatorPipeLeft3; }
            }

            /// <summary>
            /// To add an entry, add both a property here and the OverridesStartup field it returns.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorRef
            {
                get { return OverridesStartup.operatorRef; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorDereference
            {
                get { return OverridesStartup.operatorDereference; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> OperatorColonEquals
            {
                get { return OverridesStartup.operatorColonEquals; }
            }

            #endregion

            #region Intrinsics

            /// <summary>
            /// The intrinsic entries use the same Tuple shape as the operators, so callers can
            /// handle both groups alike.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> IntrinsicGetArray
            {
                get { return OverridesStartup.intrinsicGetArray; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> IntrinsicSetArray
            {
                get { return OverridesStartup.intrinsicSetArray; }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<MethodInfo, ICustomCallBuilder> IntrinsicGetArray2D
            {
                get { return OverridesStartup.intrinsicGetArray2D; }
            }

            #endregion
        }
    }
}
