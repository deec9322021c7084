using System;
using System.Collections.Generic;

namespace Alea.IL
{
    /// <summary>
    /// Represents an argument value.
    /// </summary>
    public class ArgumentValue : Value
    {
        private int Index { get; set; }

        /// <summary>
        /// Create an argument value.
        /// </summary>
        /// <param name="type">The type of the value.</param>
        /// <param name="index">The index of the argument.</param>
        public ArgumentValue(Type type, int index)
            : base(type)
        {
            Index = index;
            // An argument value is its own single origin, so origin tracking stops at the
            // argument.
            Origins = new HashSet<Value> { this };
        }

        public override string ToString()
        {
            return String.Format("arg_{0}", Index);
        }
    }
}
