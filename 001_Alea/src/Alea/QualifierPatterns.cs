/*
 * Sorts a type qualifier into one of three cases by its const and volatile flags, returned as an
 * F# three-way choice: const only gives the first case, neither flag the second, and volatile only
 * the third. When both flags are set, the qualifier is formatted into a message through a printf
 * format read from a string pool. That message goes to the nested function, which raises an F#
 * failure, so the call throws instead of returning.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    [global::Microsoft.FSharp.Core.AutoOpenAttribute]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class QualifierPatterns
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        public static global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> ClassifyQualifier(global::Alea.TypeQualifier qualifier)
        {
            bool isConst = qualifier.isConst;
            bool isVolatile = qualifier.isVolatile;
            // For example, isConst true and isVolatile false takes this branch and yields the
            // first case.
            if (isConst)
            {
                if (isVolatile)
                {
                    // The format's last type argument is TypeQualifier, so the format consumes
                    // exactly one qualifier.
                    var format = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TypeQualifier, global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>>, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>, global::Alea.TypeQualifier>(global::Licensing.StringPool.ReadString(86153));
                    // The formatted string is passed to FailWithMessageFunc, whose Invoke throws,
                    // so this return never completes normally.
                    return global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.TypeQualifier, global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>>>(new global::Alea.QualifierPatterns.FailWithMessageFunc(), format).Invoke(qualifier);
                }
                else
                {
                    // Compiled F# represents the unit value as null, hence the null payload.
                    return global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>.NewChoice1Of3(null);
                }
            }
            else
            {
                if (isVolatile)
                {
                    return global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>.NewChoice3Of3(null);
                }
                else
                {
                    // A qualifier with neither flag set is the second case, not the first.
                    return global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>.NewChoice2Of3(null);
                }
            }
        }
        [global::System.Serializable]
        internal class FailWithMessageFunc : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>>
        {
            internal FailWithMessageFunc()
            {
            }
            public override global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> Invoke(string message)
            {
                // FailWith throws an exception carrying the message; the generic return type only
                // satisfies the signature.
                return global::Microsoft.FSharp.Core.Operators.FailWith<global::Microsoft.FSharp.Core.FSharpChoice<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>>(message);
            }
        }
    }
}
