/*
 * Maps a floating-point type argument to its shared RealTraits instance: double gives
 * RealTraits.Real64 and float gives RealTraits.Real32, each cast to RealTraits<T>. Any other type
 * argument throws. AutoOpen makes real<T> usable from F# code that opens the Alea namespace,
 * without naming the module.
 */
namespace Alea {
    using System;
    using Math=System.Math;

    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    [Microsoft.FSharp.Core.AutoOpenAttribute()]
    public static class NumericTraits {
        /// Retrieves traits for the floating-point type given as the type argument.
        public static global::Alea.RealTraits<T> real<T>() {
            global::System.Type type = typeof(T);
            // Types are compared for exact equality, so only typeof(double) and typeof(float)
            // match. UnboxGeneric casts the untyped Real64 value to RealTraits<T>, and the cast
            // holds because T was just found to be double.
            if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(type, typeof(double))) {
                return global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::Alea.RealTraits<T>>(global::Alea.RealTraits.Real64);
            }
            if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(type, typeof(float))) {
                return global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<global::Alea.RealTraits<T>>(global::Alea.RealTraits.Real32);
            }
            // Reached for any other T, for example decimal or int; the message text is read from
            // StringPool.
            throw new System.Exception(global::Licensing.StringPool.ReadString(26937));
        }
    }
}
