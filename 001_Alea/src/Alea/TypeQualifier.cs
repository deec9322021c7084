using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Represents a type qualifier.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class TypeQualifier
    {
        /// <summary>
        /// Determines whether this instance is a const qualifer.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is const; otherwise, <c>false</c>.
        /// </value>
        public bool IsConst
        {
            get { return isConst; }
        }

        internal bool isVolatile;

        internal bool isConst;

        public TypeQualifier(bool isConst, bool isVolatile)
        {
            this.isConst = isConst;
            this.isVolatile = isVolatile;
        }

        /// <summary>
        /// Determines whether this instance is a mutable qualifier.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is mutable; otherwise, <c>false</c>.
        /// </value>
        public bool IsMutable
        {
            // 1 ^ 1 is 0, so this is true exactly when isConst is false.
            get { return (isConst ? 1 : 0) == (1 ^ 1); }
        }

        /// <summary>
        /// Determines whether this instance is a volatile qualifier.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is volatile; otherwise, <c>false</c>.
        /// </value>
        public bool IsVolatile
        {
            get { return isVolatile; }
        }

        /// <summary>
        /// Returns a description of this qualifier.
        /// </summary>
        /// <value>
        /// The description of this qualifier.
        /// </value>
        public FSharpOption<string> Description
        {
            get
            {
                // b is true when isConst is false.
                var b = (isConst ? 1 : 0) == (1 ^ 1);
                var b2 = isVolatile;
                if (b)
                {
                    if (b2)
                    {
                        return FSharpOption<string>.Some("volatile");
                    }
                    else
                    {
                        // F# represents None as null, so a qualifier with neither flag set has no
                        // description.
                        return null;
                    }
                }
                else
                {
                    if (b2)
                    {
                        return FSharpOption<string>.Some("const volatile");
                    }
                    else
                    {
                        return FSharpOption<string>.Some("const");
                    }
                }
            }
        }

        /// <summary>
        /// Returns the String representation of the current value.
        /// </summary>
        /// <returns>
        /// A string representation of the current value.
        /// </returns>
        public override string ToString()
        {
            // b is true when isConst is false.
            var b = (isConst ? 1 : 0) == (1 ^ 1);
            var b2 = isVolatile;
            if (b)
            {
                if (b2)
                {
                    return "volatile";
                }
                else
                {
                    return "mutable";
                }
            }
            else
            {
                if (b2)
                {
                    return "const volatile";
                }
                else
                {
                    return "const";
                }
            }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // bool hashes are 1 or 0, so Const and Volatile both hash to 1 and a qualifier with
            // both flags hashes to 0. Equal instances share flags, so hashes stay consistent with
            // Equals.
            return isConst.GetHashCode() ^ isVolatile.GetHashCode();
        }

        /// <summary>
        /// Returns a value that indicates whether the current instance is equal to another object.
        /// </summary>
        /// <param name="that">An object to compare with this instance.</param>
        /// <returns>
        /// true if the current instance is equal to the other object; otherwise, false.
        /// </returns>
        public override bool Equals(object that)
        {
            // Null or a non-TypeQualifier argument gives false.
            var that2 = that as TypeQualifier;
            if (ReferenceEquals(that2, null))
            {
                return false;
            }
            else
            {
                var that4 = that2;
                if (this.isConst != that4.isConst)
                {
                    // (1 ^ 1) != 0 is false.
                    return (1 ^ 1) != 0;
                }
                else
                {
                    return this.isVolatile == that4.isVolatile;
                }
            }
        }

        /// <summary>
        /// Gets the constant type qualifier.
        /// </summary>
        /// <value>
        /// The constant type qualifier.
        /// </value>
        public static TypeQualifier Const
        {
            // Each get builds a new instance, so two reads are different references. Equals
            // compares the flags.
            get { return new TypeQualifier((1 ^ 0) != 0, (0 ^ 0) != 0); }
        }

        /// <summary>
        /// Gets the mutable type qualifier.
        /// </summary>
        /// <value>
        /// The mutable type qualifier.
        /// </value>
        public static TypeQualifier Mutable
        {
            get { return new TypeQualifier((0 ^ 0) != 0, (0 ^ 0) != 0); }
        }

        /// <summary>
        /// Get the volatile type qualifier.
        /// </summary>
        /// <value>
        /// The volatile type qualifier.
        /// </value>
        public static TypeQualifier Volatile
        {
            get { return new TypeQualifier((0 ^ 0) != 0, (1 ^ 0) != 0); }
        }
    }
}
