/*
 * Names global symbols in a module under construction. A symbol with a non-empty name keeps that
 * name. Otherwise its name is produced once by a caller-supplied definer and cached in a
 * dictionary stored in the context's user properties. A pointer is then looked up by that name
 * among the context's IR resources.
 */
using static Alea.Builders;
using static Alea.Constructs;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;

namespace Alea
{
    [Serializable]
    public abstract class Symbol
    {
        internal string name;

        internal AddressSpace addressSpace;

        public bool IsCompiled
        {
            get
            {
                // Whether the name is empty, as 0 or 1, is compared with embedded data.
                return (System.String.Equals(name, "") ? 1 : 0) == EmbeddedData.ReadInt32(8616);
            }
        }
    }

    [Serializable]
    public abstract class GlobalSymbol : Symbol
    {
        internal static int SymbolCounter;

        public static string PropertyKey
        {
            get
            {
                return StringPool.ReadString(12310);
            }
        }

        public static string GetOrAddName(IRModuleBuildingContext ctx, GlobalSymbol symbol, FSharpFunc<IRModuleBuildingContext, string> define)
        {
            if (!System.String.Equals(symbol.name, ""))
            {
                return symbol.name;
            }

            // The cache is created on first use under PropertyKey and shared by all unnamed
            // symbols in this context. For example, the first lookup of an unnamed symbol calls
            // define and stores its name, and a second lookup in the same context returns the
            // stored name without calling define.
            Dictionary<string, object> properties = ctx.UserProperties;
            if (properties.ContainsKey(PropertyKey))
            {
                Dictionary<GlobalSymbol, string> symbols = (Dictionary<GlobalSymbol, string>) properties[PropertyKey];
                if (symbols.ContainsKey(symbol))
                {
                    return symbols[symbol];
                }
                else
                {
                    string name = define.Invoke(ctx);
                    symbols.Add(symbol, name);
                    return name;
                }
            }
            else
            {
                string name = define.Invoke(ctx);
                Dictionary<GlobalSymbol, string> symbols = new Dictionary<GlobalSymbol, string>();
                symbols.Add(symbol, name);
                properties.Add(PropertyKey, symbols);
                return name;
            }
        }

        public static Constructs.IRValue GetPointer(IRModuleBuildingContext ctx, GlobalSymbol symbol, FSharpFunc<IRModuleBuildingContext, string> define)
        {
            string name = GetOrAddName(ctx, symbol, define);
            // Define only supplies a name, so an exception is thrown unless a resource is already
            // registered under it in IRResources.
            if (!ctx.IRResources.ContainsKey(name))
            {
                throw new Exception(StringPool.ReadString(12345));
            }

            return ctx.IRResources[name];
        }
    }
}
