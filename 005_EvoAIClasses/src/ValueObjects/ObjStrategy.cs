/*
 * Holds a named, typed strategy with separate lists of entry and exit rules; both lists start
 * empty and are public for callers to fill.
 */
using EvoAI.Classes.Rules;
using System.Collections.Generic;

namespace EvoAI.Classes.ValueObjects
{
    public class ObjStrategy
    {
        // properties
        public string name;
        public string type;
        public List<RuleBase> entryRules = new List<RuleBase>();
        public List<RuleBase> exitRules = new List<RuleBase>();

        // constructors
        public ObjStrategy(string name, string type)
        {
            this.name = name;
            this.type = type;
        }
    }
}
