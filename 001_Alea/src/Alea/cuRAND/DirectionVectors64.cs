/*
 * Holds sixty-four 64-bit unsigned values as a value type: the field __directions, then Direction1
 * through Direction63. It gives them structural equality, ordering and hashing over all sixty-four
 * fields. CompareTo orders two values field by field through the helper CompareValues and stops at
 * the first field, in declaration order, that differs. Equals checks every field with
 * short-circuit &&, and the object overloads first test the runtime type with the F#
 * TypeTestGeneric helper. GetHashCode folds each field into a running int through CombineHash, and
 * none of the comparer arguments passed by the structural interfaces is ever consulted.
 */
namespace Alea.cuRAND
{
    /// <summary>
    /// Serializable allows serializers that honour the attribute to store the fields. The two F#
    /// attributes mark the type in F# metadata as a struct object type and change nothing in the C#
    /// methods below.
    /// </summary>
    [System.Serializable]
    [Microsoft.FSharp.Core.StructAttribute]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public struct DirectionVectors64 : System.IEquatable<DirectionVectors64>, System.Collections.IStructuralEquatable, System.IComparable<DirectionVectors64>, System.IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// __directions is declared first, so it is the most significant key in CompareTo and the
        /// last value folded into the hash.
        /// </summary>
        public ulong __directions;
        /// <summary>
        /// Direction1 to Direction63 follow in numeric order. That declaration order, matched by
        /// hand in CompareTo, decides which field breaks a tie next.
        /// </summary>
        public ulong Direction1;
        public ulong Direction2;
        public ulong Direction3;
        public ulong Direction4;
        public ulong Direction5;
        public ulong Direction6;
        public ulong Direction7;
        public ulong Direction8;
        public ulong Direction9;
        public ulong Direction10;
        public ulong Direction11;
        public ulong Direction12;
        public ulong Direction13;
        public ulong Direction14;
        public ulong Direction15;
        public ulong Direction16;
        public ulong Direction17;
        public ulong Direction18;
        public ulong Direction19;
        public ulong Direction20;
        public ulong Direction21;
        public ulong Direction22;
        public ulong Direction23;
        public ulong Direction24;
        public ulong Direction25;
        public ulong Direction26;
        public ulong Direction27;
        public ulong Direction28;
        public ulong Direction29;
        public ulong Direction30;
        public ulong Direction31;
        public ulong Direction32;
        public ulong Direction33;
        public ulong Direction34;
        public ulong Direction35;
        public ulong Direction36;
        public ulong Direction37;
        public ulong Direction38;
        public ulong Direction39;
        public ulong Direction40;
        public ulong Direction41;
        public ulong Direction42;
        public ulong Direction43;
        public ulong Direction44;
        public ulong Direction45;
        public ulong Direction46;
        public ulong Direction47;
        public ulong Direction48;
        public ulong Direction49;
        public ulong Direction50;
        public ulong Direction51;
        public ulong Direction52;
        public ulong Direction53;
        public ulong Direction54;
        public ulong Direction55;
        public ulong Direction56;
        public ulong Direction57;
        public ulong Direction58;
        public ulong Direction59;
        public ulong Direction60;
        public ulong Direction61;
        public ulong Direction62;
        public ulong Direction63;

        /// <summary>
        /// Three-way unsigned comparison returning -1, 0 or 1; for example, x = 3 and y = 5 give
        /// -1. Using the ulong operators keeps values above long.MaxValue ordered as unsigned
        /// numbers, and no subtraction is done that could wrap when x &lt; y.
        /// </summary>
        private static int CompareValues(ulong x, ulong y)
        {
            return ((x < y) ? (-1) : ((x > y) ? (1) : (0)));
        }

        /// <summary>
        /// Mixes one 64-bit field into the running hash. The low and high 32-bit halves are XORed,
        /// then added to num shifted left by six plus num shifted right by two with the sign kept,
        /// and a fixed constant is added. Example: num = 0 and value = 0x0000000100000002 give
        /// halves 2 and 1, which XOR to 3, and both shift terms are 0, so the result is -1640531527
        /// + 3 = -1640531524. Because num feeds back through the shifts, folding the same fields in
        /// another order gives another hash.
        /// </summary>
        private static int CombineHash(int num, ulong value)
        {
            return -1640531527 + (((int)value ^ (int)(value >> 32)) + ((num << 6) + (num >> 2)));
        }

        /// <summary>
        /// Lexicographic order in which the first differing field decides and later fields are not
        /// read. Example: if __directions is equal in both and Direction1 is 7 here and 9 in obj,
        /// the result is -1 whatever the remaining 62 fields hold. It returns 0 only when all
        /// sixty-four fields match.
        /// </summary>
        public int CompareTo(DirectionVectors64 obj)
        {
            // __directions is checked before any DirectionN field, so it dominates the ordering.
            int result = CompareValues(this.__directions, obj.__directions);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction1, obj.Direction1);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction2, obj.Direction2);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction3, obj.Direction3);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction4, obj.Direction4);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction5, obj.Direction5);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction6, obj.Direction6);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction7, obj.Direction7);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction8, obj.Direction8);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction9, obj.Direction9);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction10, obj.Direction10);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction11, obj.Direction11);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction12, obj.Direction12);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction13, obj.Direction13);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction14, obj.Direction14);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction15, obj.Direction15);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction16, obj.Direction16);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction17, obj.Direction17);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction18, obj.Direction18);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction19, obj.Direction19);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction20, obj.Direction20);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction21, obj.Direction21);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction22, obj.Direction22);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction23, obj.Direction23);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction24, obj.Direction24);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction25, obj.Direction25);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction26, obj.Direction26);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction27, obj.Direction27);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction28, obj.Direction28);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction29, obj.Direction29);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction30, obj.Direction30);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction31, obj.Direction31);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction32, obj.Direction32);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction33, obj.Direction33);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction34, obj.Direction34);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction35, obj.Direction35);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction36, obj.Direction36);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction37, obj.Direction37);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction38, obj.Direction38);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction39, obj.Direction39);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction40, obj.Direction40);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction41, obj.Direction41);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction42, obj.Direction42);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction43, obj.Direction43);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction44, obj.Direction44);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction45, obj.Direction45);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction46, obj.Direction46);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction47, obj.Direction47);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction48, obj.Direction48);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction49, obj.Direction49);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction50, obj.Direction50);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction51, obj.Direction51);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction52, obj.Direction52);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction53, obj.Direction53);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction54, obj.Direction54);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction55, obj.Direction55);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction56, obj.Direction56);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction57, obj.Direction57);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction58, obj.Direction58);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction59, obj.Direction59);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction60, obj.Direction60);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction61, obj.Direction61);
            if (result != 0) { return result; }
            result = CompareValues(this.Direction62, obj.Direction62);
            if (result != 0) { return result; }
            // The last field's result is returned as it is, zero or not, since no field remains to
            // break a tie.
            return CompareValues(this.Direction63, obj.Direction63);
        }
        /// <summary>
        /// Unboxes obj and delegates to the typed overload. A null obj throws
        /// NullReferenceException, and an object of another type throws InvalidCastException,
        /// instead of a sign being returned.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((DirectionVectors64)obj);
        }
        /// <summary>
        /// The comparer comp is ignored, so IStructuralComparable callers get the same unsigned
        /// field order and the same exceptions on null or foreign objects as CompareTo(object).
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            return CompareTo((DirectionVectors64)obj);
        }
        /// <summary>
        /// Starts from zero and folds Direction63 first and __directions last, the reverse of the
        /// CompareTo order. comp is never read, so every comparer gets the same number. Values that
        /// Equals accepts have identical fields and therefore identical hashes, which dictionaries
        /// and hash sets rely on.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            int num = 0;
            // Each step replaces num with CombineHash of the previous num and one field, so a
            // field's effect on the result depends on every field folded before it.
            num = CombineHash(num, this.Direction63);
            num = CombineHash(num, this.Direction62);
            num = CombineHash(num, this.Direction61);
            num = CombineHash(num, this.Direction60);
            num = CombineHash(num, this.Direction59);
            num = CombineHash(num, this.Direction58);
            num = CombineHash(num, this.Direction57);
            num = CombineHash(num, this.Direction56);
            num = CombineHash(num, this.Direction55);
            num = CombineHash(num, this.Direction54);
            num = CombineHash(num, this.Direction53);
            num = CombineHash(num, this.Direction52);
            num = CombineHash(num, this.Direction51);
            num = CombineHash(num, this.Direction50);
            num = CombineHash(num, this.Direction49);
            num = CombineHash(num, this.Direction48);
            num = CombineHash(num, this.Direction47);
            num = CombineHash(num, this.Direction46);
            num = CombineHash(num, this.Direction45);
            num = CombineHash(num, this.Direction44);
            num = CombineHash(num, this.Direction43);
            num = CombineHash(num, this.Direction42);
            num = CombineHash(num, this.Direction41);
            num = CombineHash(num, this.Direction40);
            num = CombineHash(num, this.Direction39);
            num = CombineHash(num, this.Direction38);
            num = CombineHash(num, this.Direction37);
            num = CombineHash(num, this.Direction36);
            num = CombineHash(num, this.Direction35);
            num = CombineHash(num, this.Direction34);
            num = CombineHash(num, this.Direction33);
            num = CombineHash(num, this.Direction32);
            num = CombineHash(num, this.Direction31);
            num = CombineHash(num, this.Direction30);
            num = CombineHash(num, this.Direction29);
            num = CombineHash(num, this.Direction28);
            num = CombineHash(num, this.Direction27);
            num = CombineHash(num, this.Direction26);
            num = CombineHash(num, this.Direction25);
            num = CombineHash(num, this.Direction24);
            num = CombineHash(num, this.Direction23);
            num = CombineHash(num, this.Direction22);
            num = CombineHash(num, this.Direction21);
            num = CombineHash(num, this.Direction20);
            num = CombineHash(num, this.Direction19);
            num = CombineHash(num, this.Direction18);
            num = CombineHash(num, this.Direction17);
            num = CombineHash(num, this.Direction16);
            num = CombineHash(num, this.Direction15);
            num = CombineHash(num, this.Direction14);
            num = CombineHash(num, this.Direction13);
            num = CombineHash(num, this.Direction12);
            num = CombineHash(num, this.Direction11);
            num = CombineHash(num, this.Direction10);
            num = CombineHash(num, this.Direction9);
            num = CombineHash(num, this.Direction8);
            num = CombineHash(num, this.Direction7);
            num = CombineHash(num, this.Direction6);
            num = CombineHash(num, this.Direction5);
            num = CombineHash(num, this.Direction4);
            num = CombineHash(num, this.Direction3);
            num = CombineHash(num, this.Direction2);
            num = CombineHash(num, this.Direction1);
            // __directions is folded last, so its XORed halves enter the result through a single
            // addition and are not shifted by any later step.
            num = CombineHash(num, this.__directions);
            return num;
        }
        /// <summary>
        /// Passes the F# generic equality comparer to the comparer overload, which ignores it, so
        /// both overloads return the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Returns false for null or for any object that is not a boxed DirectionVectors64, and
        /// otherwise compares the fields through the typed Equals; comp is not consulted.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (!(Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<DirectionVectors64>(obj)))
            {
                return false;
            }
            else
            {
                return Equals((DirectionVectors64)obj);
            }
        }
        /// <summary>
        /// Field-by-field equality with &amp;&amp;, so the first mismatch ends the check. It
        /// returns true exactly when the typed CompareTo returns 0, which keeps equality and
        /// ordering consistent for sorted and hashed collections.
        /// </summary>
        public bool Equals(DirectionVectors64 obj)
        {
            // ulong == compares the raw 64 bits of each field, in the same declaration order that
            // CompareTo uses.
            return this.__directions == obj.__directions
                && this.Direction1 == obj.Direction1
                && this.Direction2 == obj.Direction2
                && this.Direction3 == obj.Direction3
                && this.Direction4 == obj.Direction4
                && this.Direction5 == obj.Direction5
                && this.Direction6 == obj.Direction6
                && this.Direction7 == obj.Direction7
                && this.Direction8 == obj.Direction8
                && this.Direction9 == obj.Direction9
                && this.Direction10 == obj.Direction10
                && this.Direction11 == obj.Direction11
                && this.Direction12 == obj.Direction12
                && this.Direction13 == obj.Direction13
                && this.Direction14 == obj.Direction14
                && this.Direction15 == obj.Direction15
                && this.Direction16 == obj.Direction16
                && this.Direction17 == obj.Direction17
                && this.Direction18 == obj.Direction18
                && this.Direction19 == obj.Direction19
                && this.Direction20 == obj.Direction20
                && this.Direction21 == obj.Direction21
                && this.Direction22 == obj.Direction22
                && this.Direction23 == obj.Direction23
                && this.Direction24 == obj.Direction24
                && this.Direction25 == obj.Direction25
                && this.Direction26 == obj.Direction26
                && this.Direction27 == obj.Direction27
                && this.Direction28 == obj.Direction28
                && this.Direction29 == obj.Direction29
                && this.Direction30 == obj.Direction30
                && this.Direction31 == obj.Direction31
                && this.Direction32 == obj.Direction32
                && this.Direction33 == obj.Direction33
                && this.Direction34 == obj.Direction34
                && this.Direction35 == obj.Direction35
                && this.Direction36 == obj.Direction36
                && this.Direction37 == obj.Direction37
                && this.Direction38 == obj.Direction38
                && this.Direction39 == obj.Direction39
                && this.Direction40 == obj.Direction40
                && this.Direction41 == obj.Direction41
                && this.Direction42 == obj.Direction42
                && this.Direction43 == obj.Direction43
                && this.Direction44 == obj.Direction44
                && this.Direction45 == obj.Direction45
                && this.Direction46 == obj.Direction46
                && this.Direction47 == obj.Direction47
                && this.Direction48 == obj.Direction48
                && this.Direction49 == obj.Direction49
                && this.Direction50 == obj.Direction50
                && this.Direction51 == obj.Direction51
                && this.Direction52 == obj.Direction52
                && this.Direction53 == obj.Direction53
                && this.Direction54 == obj.Direction54
                && this.Direction55 == obj.Direction55
                && this.Direction56 == obj.Direction56
                && this.Direction57 == obj.Direction57
                && this.Direction58 == obj.Direction58
                && this.Direction59 == obj.Direction59
                && this.Direction60 == obj.Direction60
                && this.Direction61 == obj.Direction61
                && this.Direction62 == obj.Direction62
                && this.Direction63 == obj.Direction63;
        }
        /// <summary>
        /// Uses the same type test as the comparer overload, so Equals(null) or Equals of another
        /// type returns false rather than throwing, unlike CompareTo(object).
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<DirectionVectors64>(obj)))
            {
                return false;
            }
            else
            {
                return Equals((DirectionVectors64)obj);
            }
        }
    }
}
