/*
 * A merge value that stands for several incoming values at a block entry. Stack analysis fills
 * Predecessors, and CalculateOrigins flattens them, through nested phis, into Origins.
 */
using System.Collections.Generic;
using System.Text;

// ReSharper disable once CheckNamespace

namespace Alea.IL
{
    public class PhiValue : Value
    {
        public PhiValue(System.Type type) : base(type)
        {
            Predecessors = new HashSet<Value>();
        }

        internal HashSet<Value> Predecessors { get; private set; }

        internal void CalculateOrigins()
        {
            // Computes once. Origins is set before the recursion, so a cycle of phis stops at a
            // phi already in progress.
            if (Origins == null)
            {
                Origins = new HashSet<Value>();
                foreach (var predecessor in Predecessors)
                {
                    var phi = predecessor as PhiValue;
                    if (phi != null)
                    {
                        phi.CalculateOrigins();
                    }
                    Origins.AddRange(predecessor.Origins);
                }
            }
        }

        /// <summary>
        /// Needs CalculateOrigins to have run, since Origins is null before then.
        /// </summary>
        public override string ToString()
        {
            var string_ = new StringBuilder();
            foreach (var origin in Origins) string_.Append(string.Format("{0}, ", origin));
            return string_.ToString();
        }
    }
}
