using System;
using Microsoft.FSharp.Core;
using FormatClosures;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        [Serializable]
        internal partial class PendingCellFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, /* -> */FSharpFunc<string, FSharpFunc<string, string>>>
        {
            /// <summary>
            /// Parameterless constructor; the instance captures no state, so any instance behaves
            /// the same as any other.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal PendingCellFormatFactory()
            {
            }
        }
    }
}
