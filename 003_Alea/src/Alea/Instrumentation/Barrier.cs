using System;
using System.Collections;
using ICSharpCode.Decompiler.ILAst;
using Microsoft.FSharp.Core;
using Mono.Cecil.Cil;
using Symbol = Alea.Instrumentation.Common.SymbolTable<ICSharpCode.Decompiler.ILAst.ILExpression>;

namespace Alea.Instrumentation
{
    /// <summary>
    /// A barrier found at an IL offset: before host code reads or writes one array
    /// (HostBarrierOne), before a host call with the callee's access (HostBarrierAll), or where
    /// GPU-managed code is called (DeviceBarrierAll). Each keeps its expression and the symbols in
    /// scope there. Equality and hashing are in BarrierHelpers.
    /// </summary>
    [Serializable]
    internal abstract class Barrier : IEquatable<Barrier>, IStructuralEquatable
    {
        internal int _offset;
        internal ILExpression _expr;
        internal Symbol _symbols;

        [Serializable]
        internal sealed class HostBarrierOne : Barrier
        {
            internal Tuple<bool, bool> _access;
        }

        [Serializable]
        internal sealed class HostBarrierAll : Barrier
        {
            internal Tuple<bool, bool> _access;
        }

        [Serializable]
        internal sealed class DeviceBarrierAll : Barrier
        {
        }

        internal static Barrier NewHostBarrierOne(int offset, ILExpression expr, Symbol symbols, Tuple<bool, bool> access)
        {
            return new HostBarrierOne { _offset = offset, _expr = expr, _symbols = symbols, _access = access };
        }

        internal static Barrier NewHostBarrierAll(int offset, ILExpression expr, Symbol symbols, Tuple<bool, bool> access)
        {
            return new HostBarrierAll { _offset = offset, _expr = expr, _symbols = symbols, _access = access };
        }

        internal static Barrier NewDeviceBarrierAll(int offset, ILExpression expr, Symbol symbols)
        {
            return new DeviceBarrierAll { _offset = offset, _expr = expr, _symbols = symbols };
        }

        internal int Offset
        {
            get { return _offset; }
        }

        internal ILExpression Expression
        {
            get { return _expr; }
        }

        internal Symbol Symbols
        {
            get { return _symbols; }
        }

        /// <summary>One line for the dumps, with the instruction at the offset.</summary>
        internal string ToString(FSharpFunc<int, Instruction> getInstruction)
        {
            return Format(new BarrierHelpers.InstructionOffsetFormatter(getInstruction).Invoke(_offset));
        }

        public override string ToString()
        {
            return Format(new BarrierHelpers.EmptyOffsetLabel().Invoke(_offset));
        }

        string Format(string instruction)
        {
            var one = this as HostBarrierOne;
            if (one != null)
            {
                var format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<Symbol, FSharpFunc<string, FSharpFunc<string, string>>>>>(new BarrierHelpers.IdentityString(), new PrintfFormat<FSharpFunc<int, FSharpFunc<Symbol, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<int, Symbol, string, string>>("HostBarrierOne(IL_%04x, %O, %s) %s"));
                return FSharpFunc<int, Symbol>.InvokeFast<string, string, string>(new BarrierHelpers.SymbolTableCurriedFunc(format), _offset, _symbols, BarrierHelpers.FormatAccess(one._access.Item1, one._access.Item2), instruction);
            }
            var all = this as HostBarrierAll;
            if (all != null)
            {
                var format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<Symbol, FSharpFunc<string, FSharpFunc<string, string>>>>>(new BarrierHelpers.PassThroughString(), new PrintfFormat<FSharpFunc<int, FSharpFunc<Symbol, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<int, Symbol, string, string>>("HostBarrierAll(IL_%04x, %O, %s) %s"));
                return FSharpFunc<int, Symbol>.InvokeFast<string, string, string>(new BarrierHelpers.IntSymbolTableCurriedWrapper(format), _offset, _symbols, BarrierHelpers.FormatAccess(all._access.Item1, all._access.Item2), instruction);
            }
            var device = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<Symbol, FSharpFunc<string, string>>>>(new BarrierHelpers.EchoString(), new PrintfFormat<FSharpFunc<int, FSharpFunc<Symbol, FSharpFunc<string, string>>>, Unit, string, string, Tuple<int, Symbol, string>>("DeviceBarrierAll(IL_%04x, %O) %s"));
            return FSharpFunc<int, Symbol>.InvokeFast<string, string>(new BarrierHelpers.IntSymbolTableStringForwarder(device), _offset, _symbols, instruction);
        }

        /// <summary>BarrierHelpers compares fields of one case only, so the cases are checked first.</summary>
        public bool Equals(Barrier obj)
        {
            return obj != null && obj.GetType() == GetType() && BarrierHelpers.BarrierEquals(this, obj, null);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Barrier);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var that = obj as Barrier;
            return that != null && that.GetType() == GetType() && BarrierHelpers.BarrierEqualsWithComparer(this, that, comp, null);
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return BarrierHelpers.HashBarrier(comp, this, null);
        }
    }

    /// <summary>
    /// The barriers in the shape of the method's ILAst: a block holds the nodes of a nested
    /// block, and a sequence the barriers of one statement. The hint names where the node came
    /// from.
    /// </summary>
    [Serializable]
    internal abstract class BarrierNode
    {
        internal string _hint;

        [Serializable]
        internal sealed class BarrierBlock : BarrierNode
        {
            internal BarrierNode[] _nodes;
        }

        [Serializable]
        internal sealed class BarrierSequence : BarrierNode
        {
            internal Barrier[] _barriers;
        }

        internal static BarrierNode NewBarrierBlock(string hint, BarrierNode[] nodes)
        {
            return new BarrierBlock { _hint = hint, _nodes = nodes };
        }

        internal static BarrierNode NewBarrierSequence(string hint, Barrier[] barriers)
        {
            return new BarrierSequence { _hint = hint, _barriers = barriers };
        }
    }
}
