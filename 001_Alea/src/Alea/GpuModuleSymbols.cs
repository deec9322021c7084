/*
 * Gathers, per GPU module, the symbols for global variables, global arrays and kernels, then turns
 * them into loaded entities. AddAutoGlobalSymbols maps each automatically named symbol to a new
 * symbol that carries the device-side name but keeps the address space and type (and, for arrays,
 * the length). Create passes each stored symbol through the Program and files the result under the
 * original key, so later lookups use the symbol user code holds. The resulting GpuModuleEntities
 * is what GpuEntities.AddModule merges.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Symbols of a GPU module. 
    /// </summary>
    [Serializable]
    [HostOnly]
    public class GpuModuleSymbols
    {
        /// <summary>
        /// For debugging purpose.
        /// </summary>
        internal string description;
        /// <summary>
        /// The key is the symbol user code refers to; the value is its counterpart that carries the
        /// device name.
        /// </summary>
        internal Dictionary<GlobalVariableSymbol, GlobalVariableSymbol> globalVariables;
        internal Dictionary<GlobalArraySymbol, GlobalArraySymbol> globalArrays;
        /// <summary>
        /// Keyed by function key, the same key GpuEntities uses to reject a kernel loaded twice.
        /// </summary>
        internal Dictionary<Constructs.FunctionKey, KernelSymbol> kernels;

        public GpuModuleSymbols(string description)
        {
            this.description = description;
            this.globalVariables = new Dictionary<GlobalVariableSymbol, GlobalVariableSymbol>();
            this.globalArrays = new Dictionary<GlobalArraySymbol, GlobalArraySymbol>();
            this.kernels = new Dictionary<Constructs.FunctionKey, KernelSymbol>();
        }

        public void AddAutoGlobalSymbols(Dictionary<GlobalSymbol, string> symbols)
        {
            // Dictionary.Add throws if a symbol is already present, so passing a symbol seen in an
            // earlier call fails.
            foreach (var kv in symbols)
            {
                var symbol = kv.Key;
                var deviceName = kv.Value;
                var vSymbol = symbol as GlobalVariableSymbol;
                // A symbol is tried as a variable first, then as an array; anything else throws
                // with a formatted message naming the symbol.
                if (vSymbol != null)
                {
                    var globalVariableSymbol = vSymbol;
                    globalVariables.Add(globalVariableSymbol,
                        new GlobalVariableSymbol(deviceName, globalVariableSymbol.addressSpace,
                            globalVariableSymbol.ValueType));
                }
                else
                {
                    var aSymbol = symbol as GlobalArraySymbol;
                    if (aSymbol != null)
                    {
                        var globalArraySymbol = aSymbol;
                        globalArrays.Add(globalArraySymbol,
                            new GlobalArraySymbol(deviceName, globalArraySymbol.addressSpace,
                                globalArraySymbol.ElementType, globalArraySymbol.Length));
                    }
                    else
                        throw new Exception(
                            ExtraTopLevelOperators.PrintFormatToString(
                                new PrintfFormat<FSharpFunc<GlobalSymbol, string>, Unit, string, string, GlobalSymbol>(
                                    Licensing.StringPool.ReadString(21189))).Invoke(symbol));
                }
            }
        }

        public static Template<Dictionary<GlobalSymbol, string>> GetAutoGlobalSymbols()
        {
            // The template's work is done by the GlobalSymbolsReader closure; the dictionary it
            // yields is what AddAutoGlobalSymbols consumes.
            return new Template<Dictionary<GlobalSymbol, string>>(
                new Licensing.ClosureHelpers.GlobalSymbolsReader());
        }
    }

    [Serializable]
    [HostOnly]
    public partial class GpuModuleEntities
    {
        internal string description;
        internal Dictionary<GlobalVariableSymbol, GlobalVariable> globalVariables;
        internal Dictionary<GlobalArraySymbol, GlobalArray> globalArrays;
        internal Dictionary<Constructs.FunctionKey, Kernel> kernels;

        public GpuModuleEntities(string description)
        {
            this.description = description;
            this.globalVariables = new Dictionary<GlobalVariableSymbol, GlobalVariable>();
            this.globalArrays = new Dictionary<GlobalArraySymbol, GlobalArray>();
            this.kernels = new Dictionary<Constructs.FunctionKey, Kernel>();
        }

        public static GpuModuleEntities Create(GpuModuleSymbols symbols, Program program)
        {
            // The description is carried over so the entities and the jit-compiled event can name
            // the module.
            var entities = new GpuModuleEntities(symbols.description);

            foreach (var kv in symbols.globalVariables)
            {
                var key = kv.Key;
                var vSymbol = kv.Value;
                // ApplyUntyped binds the renamed symbol to the program, while the original key is
                // kept.
                entities.globalVariables.Add(key, program.ApplyUntyped(vSymbol));
            }

            foreach (var kv in symbols.globalArrays)
            {
                var key = kv.Key;
                var aSymbol = kv.Value;
                entities.globalArrays.Add(key, program.ApplyUntyped(aSymbol));
            }

            foreach (var kv in symbols.kernels)
            {
                var key = kv.Key;
                var kSymbol = kv.Value;
                entities.kernels.Add(key, program.ApplyUntyped(kSymbol));
            }

            return entities;
        }

        public static Entry<FSharpFunc<Unit, GpuModuleEntities>> CreateEntry(GpuModuleSymbols symbols)
        {
            // The entry wraps the symbols in a closure whose unit function produces the entities.
            return new Entry<FSharpFunc<Unit, GpuModuleEntities>>(
                new Licensing.ClosureHelpers.SymbolsHolder(symbols));
        }
    }
}
