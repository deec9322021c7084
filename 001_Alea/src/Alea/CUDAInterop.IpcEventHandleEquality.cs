/*
 * Gives the CUDA IPC event handle struct value equality and hashing over its 64 signed-byte
 * fields, __reserved followed by Byte1 through Byte63. Both Equals overloads compare these fields
 * pairwise in the same order and return false at the first difference. The typed overload takes
 * the handle directly, while the object overload first checks the runtime type. GetHashCode folds
 * the same 64 fields, so any handles Equals treats as equal also hash equal. A change to the
 * compared fields must be made in the hash array and in both Equals bodies together, or hashed
 * collections will misbehave.
 */
namespace Alea
{
    using System;

    /// <summary>CUDA interop definitions.</summary>
    public static partial class CUDAInterop
    {

        /// <summary>CUDA IPC event handle.</summary>
        public partial struct CUipcEventHandle_st : IEquatable<CUipcEventHandle_st>, System.Collections.IStructuralEquatable
        {
            /// <summary>Get hash code of event handle.</summary>
            /// <returns>Hash of event handle.</returns>
            public override int GetHashCode()
            {
                // Routes the parameterless override through the comparer overload with the F#
                // generic equality comparer, so both hash entry points give the same number for
                // the same handle.
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Folds __reserved and Byte1 to Byte63, the fields that Equals compares, so equal
            /// handles hash equal.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                // Starting at zero means a handle whose 64 fields are all zero hashes to 0.
                int hash = 0;
                // Lists the fields in the same order Equals checks them, and the order matters
                // because each step multiplies the running hash by 31. With Byte63 = 5 and every
                // other field 0, the result is 5. With Byte62 = 1 and every other field 0, the
                // result is 1 * 31 + 0 = 31. Negative sbyte values are sign-extended, so a field
                // of -1 subtracts 1 from the running hash. A new array is allocated on each call.
                foreach (sbyte value in new sbyte[] { __reserved, Byte1, Byte2, Byte3, Byte4, Byte5, Byte6, Byte7, Byte8, Byte9, Byte10, Byte11, Byte12, Byte13, Byte14, Byte15, Byte16, Byte17, Byte18, Byte19, Byte20, Byte21, Byte22, Byte23, Byte24, Byte25, Byte26, Byte27, Byte28, Byte29, Byte30, Byte31, Byte32, Byte33, Byte34, Byte35, Byte36, Byte37, Byte38, Byte39, Byte40, Byte41, Byte42, Byte43, Byte44, Byte45, Byte46, Byte47, Byte48, Byte49, Byte50, Byte51, Byte52, Byte53, Byte54, Byte55, Byte56, Byte57, Byte58, Byte59, Byte60, Byte61, Byte62, Byte63 })
                    hash = hash * 31 + value;
                // In an unchecked context the multiply-and-add wraps past int range instead of
                // failing. Large field values near the front of the list therefore still yield
                // some int, not an exception.
                return hash;
            }

            /// <summary>Equals.</summary>
            /// <param name="obj">Object.</param>
            /// <param name="comp">Comparer.</param>
            /// <returns>Wether the objects are equal.</returns>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                // Returns false when obj is null or any other type, including a boxed value of
                // some other handle struct. No field is compared in that case.
                if (!(obj is CUipcEventHandle_st)) { return false; }
                // Unboxes into a local copy, so later reads go against that copy and not the boxed
                // object.
                var event_handle = (CUipcEventHandle_st)obj;
#pragma warning disable 660,661
                // Reads the other handle's __reserved into a local before comparing. The typed
                // overload below does the same, so both paths stay symmetric.
                var r = event_handle.__reserved;
                // The comparison runs __reserved first, then Byte1 upward, exiting at the first
                // field that differs. Two handles that differ only in Byte63 pass all 63 earlier
                // checks before the final line decides.
                if (this.__reserved != r) { return false; }
                // Each check compares sbyte values numerically, so for example -1 and 1 are
                // distinct and the method returns false here.
                if (this.Byte1 != event_handle.Byte1) { return false; }
                if (this.Byte2 != event_handle.Byte2) { return false; }
                if (this.Byte3 != event_handle.Byte3) { return false; }
                if (this.Byte4 != event_handle.Byte4) { return false; }
                if (this.Byte5 != event_handle.Byte5) { return false; }
                if (this.Byte6 != event_handle.Byte6) { return false; }
                if (this.Byte7 != event_handle.Byte7) { return false; }
                if (this.Byte8 != event_handle.Byte8) { return false; }
                if (this.Byte9 != event_handle.Byte9) { return false; }
                if (this.Byte10 != event_handle.Byte10) { return false; }
                if (this.Byte11 != event_handle.Byte11) { return false; }
                if (this.Byte12 != event_handle.Byte12) { return false; }
                if (this.Byte13 != event_handle.Byte13) { return false; }
                if (this.Byte14 != event_handle.Byte14) { return false; }
                if (this.Byte15 != event_handle.Byte15) { return false; }
                if (this.Byte16 != event_handle.Byte16) { return false; }
                if (this.Byte17 != event_handle.Byte17) { return false; }
                if (this.Byte18 != event_handle.Byte18) { return false; }
                if (this.Byte19 != event_handle.Byte19) { return false; }
                if (this.Byte20 != event_handle.Byte20) { return false; }
                if (this.Byte21 != event_handle.Byte21) { return false; }
                if (this.Byte22 != event_handle.Byte22) { return false; }
                if (this.Byte23 != event_handle.Byte23) { return false; }
                if (this.Byte24 != event_handle.Byte24) { return false; }
                if (this.Byte25 != event_handle.Byte25) { return false; }
                if (this.Byte26 != event_handle.Byte26) { return false; }
                if (this.Byte27 != event_handle.Byte27) { return false; }
                if (this.Byte28 != event_handle.Byte28) { return false; }
                if (this.Byte29 != event_handle.Byte29) { return false; }
                if (this.Byte30 != event_handle.Byte30) { return false; }
                if (this.Byte31 != event_handle.Byte31) { return false; }
                // The middle checks follow the same pattern. Dropping any one of them would let
                // handles that differ in that field compare equal while still hashing differently.
                if (this.Byte32 != event_handle.Byte32) { return false; }
                if (this.Byte33 != event_handle.Byte33) { return false; }
                if (this.Byte34 != event_handle.Byte34) { return false; }
                if (this.Byte35 != event_handle.Byte35) { return false; }
                if (this.Byte36 != event_handle.Byte36) { return false; }
                if (this.Byte37 != event_handle.Byte37) { return false; }
                if (this.Byte38 != event_handle.Byte38) { return false; }
                if (this.Byte39 != event_handle.Byte39) { return false; }
                if (this.Byte40 != event_handle.Byte40) { return false; }
                if (this.Byte41 != event_handle.Byte41) { return false; }
                if (this.Byte42 != event_handle.Byte42) { return false; }
                if (this.Byte43 != event_handle.Byte43) { return false; }
                if (this.Byte44 != event_handle.Byte44) { return false; }
                if (this.Byte45 != event_handle.Byte45) { return false; }
                if (this.Byte46 != event_handle.Byte46) { return false; }
                if (this.Byte47 != event_handle.Byte47) { return false; }
                if (this.Byte48 != event_handle.Byte48) { return false; }
                if (this.Byte49 != event_handle.Byte49) { return false; }
                if (this.Byte50 != event_handle.Byte50) { return false; }
                if (this.Byte51 != event_handle.Byte51) { return false; }
                if (this.Byte52 != event_handle.Byte52) { return false; }
                if (this.Byte53 != event_handle.Byte53) { return false; }
                if (this.Byte54 != event_handle.Byte54) { return false; }
                if (this.Byte55 != event_handle.Byte55) { return false; }
                if (this.Byte56 != event_handle.Byte56) { return false; }
                if (this.Byte57 != event_handle.Byte57) { return false; }
                if (this.Byte58 != event_handle.Byte58) { return false; }
                if (this.Byte59 != event_handle.Byte59) { return false; }
                if (this.Byte60 != event_handle.Byte60) { return false; }
                if (this.Byte61 != event_handle.Byte61) { return false; }
                if (this.Byte62 != event_handle.Byte62) { return false; }
                // The last field's comparison is the result itself, so the method returns true
                // only when all 64 fields match.
                return this.Byte63 == event_handle.Byte63;
#pragma warning restore 660,661
            }

            /// <summary>Equals.</summary>
            /// <param name="obj">Object.</param>
            /// <returns>Whether the objects are equal.</returns>
            public bool Equals(CUipcEventHandle_st obj)
            {
                // Takes the handle by value, so the caller's struct is copied in and no boxing or
                // type test is needed. Apart from that, the field-by-field logic matches the
                // object overload exactly.
                var r = obj.__reserved;
                // Checks __reserved first, matching both the object overload and the hash order.
                if (this.__reserved != r) { return false; }
                // From here on, each line compares one numbered field and stops at the first
                // mismatch, the same way the object overload does.
                if (this.Byte1 != obj.Byte1) { return false; }
                if (this.Byte2 != obj.Byte2) { return false; }
                if (this.Byte3 != obj.Byte3) { return false; }
                if (this.Byte4 != obj.Byte4) { return false; }
                if (this.Byte5 != obj.Byte5) { return false; }
                if (this.Byte6 != obj.Byte6) { return false; }
                if (this.Byte7 != obj.Byte7) { return false; }
                if (this.Byte8 != obj.Byte8) { return false; }
                if (this.Byte9 != obj.Byte9) { return false; }
                if (this.Byte10 != obj.Byte10) { return false; }
                if (this.Byte11 != obj.Byte11) { return false; }
                if (this.Byte12 != obj.Byte12) { return false; }
                if (this.Byte13 != obj.Byte13) { return false; }
                if (this.Byte14 != obj.Byte14) { return false; }
                if (this.Byte15 != obj.Byte15) { return false; }
                if (this.Byte16 != obj.Byte16) { return false; }
                if (this.Byte17 != obj.Byte17) { return false; }
                if (this.Byte18 != obj.Byte18) { return false; }
                if (this.Byte19 != obj.Byte19) { return false; }
                if (this.Byte20 != obj.Byte20) { return false; }
                if (this.Byte21 != obj.Byte21) { return false; }
                if (this.Byte22 != obj.Byte22) { return false; }
                if (this.Byte23 != obj.Byte23) { return false; }
                if (this.Byte24 != obj.Byte24) { return false; }
                if (this.Byte25 != obj.Byte25) { return false; }
                if (this.Byte26 != obj.Byte26) { return false; }
                if (this.Byte27 != obj.Byte27) { return false; }
                if (this.Byte28 != obj.Byte28) { return false; }
                if (this.Byte29 != obj.Byte29) { return false; }
                if (this.Byte30 != obj.Byte30) { return false; }
                if (this.Byte31 != obj.Byte31) { return false; }
                // Byte32 sits halfway through the run. Every field up to Byte63 must also match
                // for the result to be true.
                if (this.Byte32 != obj.Byte32) { return false; }
                if (this.Byte33 != obj.Byte33) { return false; }
                if (this.Byte34 != obj.Byte34) { return false; }
                if (this.Byte35 != obj.Byte35) { return false; }
                if (this.Byte36 != obj.Byte36) { return false; }
                if (this.Byte37 != obj.Byte37) { return false; }
                if (this.Byte38 != obj.Byte38) { return false; }
                if (this.Byte39 != obj.Byte39) { return false; }
                if (this.Byte40 != obj.Byte40) { return false; }
                if (this.Byte41 != obj.Byte41) { return false; }
                if (this.Byte42 != obj.Byte42) { return false; }
                if (this.Byte43 != obj.Byte43) { return false; }
                if (this.Byte44 != obj.Byte44) { return false; }
                if (this.Byte45 != obj.Byte45) { return false; }
                if (this.Byte46 != obj.Byte46) { return false; }
                if (this.Byte47 != obj.Byte47) { return false; }
                if (this.Byte48 != obj.Byte48) { return false; }
                if (this.Byte49 != obj.Byte49) { return false; }
                if (this.Byte50 != obj.Byte50) { return false; }
                if (this.Byte51 != obj.Byte51) { return false; }
                if (this.Byte52 != obj.Byte52) { return false; }
                if (this.Byte53 != obj.Byte53) { return false; }
                if (this.Byte54 != obj.Byte54) { return false; }
                if (this.Byte55 != obj.Byte55) { return false; }
                if (this.Byte56 != obj.Byte56) { return false; }
                if (this.Byte57 != obj.Byte57) { return false; }
                if (this.Byte58 != obj.Byte58) { return false; }
                if (this.Byte59 != obj.Byte59) { return false; }
                if (this.Byte60 != obj.Byte60) { return false; }
                if (this.Byte61 != obj.Byte61) { return false; }
                if (this.Byte62 != obj.Byte62) { return false; }
                // True here means all 64 fields are equal. In that case GetHashCode returns the
                // same value for both handles, which is what dictionaries and sets keyed on this
                // struct rely on.
                return this.Byte63 == obj.Byte63;
            }
        }
    }
}
