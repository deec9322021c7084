/*
 * Base of analysed values: each holds its CLR type, fixed at construction, and an Origins set that
 * subclasses assign.
 */
using System.Collections.Generic;
using System.Reflection.Emit;

// ReSharper disable once CheckNamespace

namespace Alea.IL
{
    public abstract class Value
    {
        internal System.Type Type { get; private set; }

        public HashSet<Value> Origins { get; protected set; }

        protected Value(System.Type type)
        {
            Type = type;
        }
    }
}
