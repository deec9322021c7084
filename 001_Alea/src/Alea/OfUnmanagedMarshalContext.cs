/*
 * Bundles an optional tracking callback, which maps an object to an optional
 * OfUnmanagedMarshalResult, with an optional in-place object, as an immutable F# record whose
 * fields are set once by the constructor.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace Alea
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class OfUnmanagedMarshalContext
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<FSharpFunc<object, FSharpOption<OfUnmanagedMarshalResult>>> trackOption;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<object> inplaceObject;
        public OfUnmanagedMarshalContext(FSharpOption<FSharpFunc<object, FSharpOption<OfUnmanagedMarshalResult>>> trackOpt, FSharpOption<object> inplaceObjectOpt)
        {
            trackOption = trackOpt;
            inplaceObject = inplaceObjectOpt;
        }
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public FSharpOption<FSharpFunc<object, FSharpOption<OfUnmanagedMarshalResult>>> TrackOpt
        {
          get
          {
            return trackOption;
          }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public FSharpOption<object> InplaceObjectOpt
        {
          get
          {
            return inplaceObject;
          }
        }
        public static OfUnmanagedMarshalContext Default
        {
            get
            {
                // Null for both arguments is the F# None representation, so Default has neither a
                // tracking callback nor an in-place object, and each read returns a new instance.
                return new OfUnmanagedMarshalContext(null, null);
            }
        }
    }
}
