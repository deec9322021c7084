/*
 * Provides structural hashing, equality and small formatting helpers for the Barrier cases. Every
 * case carries a symbol table, an IL expression and an integer offset, and the two host cases also
 * carry a pair of boolean access flags. HashBarrier mixes exactly the fields that the equality
 * methods compare, so barriers that compare equal also hash equal under the same comparer. The
 * equality methods test the cheapest field first and expect both arguments to be the same case.
 * The nested FSharpFunc classes are curried function objects: string identities, layered
 * forwarders that each take one argument per Invoke, and two offset-to-label formatters.
 */
using System;
using System.Collections.Generic;
using Ast = ICSharpCode.Decompiler.ILAst;
using Cil = Mono.Cecil.Cil;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;


namespace Alea.Instrumentation
{
    /// <summary>
    /// Stateless static holder: every method here depends only on its arguments, and the nested
    /// function classes keep only what their constructors receive.
    /// </summary>
    internal static class BarrierHelpers
    {
        /// <summary>
        /// Seeds num with a case tag (2 for DeviceBarrierAll, 1 for HostBarrierAll, 0 for the
        /// fallback). It then mixes in each field with num = C + (field + (num &lt;&lt; 6) + (num
        /// &gt;&gt; 2)), where C is the fixed constant -1640531527. The tag keeps barriers with
        /// identical fields but different cases apart. Symbols and expression are hashed through
        /// comp so the result agrees with BarrierEqualsWithComparer under the same comparer.
        /// Additions wrap on overflow under C#'s default unchecked arithmetic.
        /// </summary>
        internal static int HashBarrier(System.Collections.IEqualityComparer comp, Alea.Instrumentation.Barrier @this, Microsoft.FSharp.Core.Unit unitVar)
        {
            int num = 0;
            Alea.Instrumentation.Barrier barrier = @this;
            // Dispatch is a runtime type test on @this only; each branch then reads fields through
            // a cast to that case.
            if (barrier is Alea.Instrumentation.Barrier.DeviceBarrierAll)
            {
                Alea.Instrumentation.Barrier.DeviceBarrierAll deviceBarrierAll = (Alea.Instrumentation.Barrier.DeviceBarrierAll) @this;
                num = 2;
                // Fields are mixed in the order symbols, expression, offset; reordering them
                // changes every hash produced, and hashing a field that equality ignores would
                // break the equal-implies-same-hash rule.
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>>(comp, deviceBarrierAll._symbols) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Ast.ILExpression>(comp, deviceBarrierAll._expr) + ((num << 6) + (num >> 2)));
                // The offset enters as its raw int value, with no comparer involved.
                num = -1640531527 + (deviceBarrierAll._offset + ((num << 6) + (num >> 2)));
                return num;
            }
            else if (barrier is Alea.Instrumentation.Barrier.HostBarrierAll)
            {
                Alea.Instrumentation.Barrier.HostBarrierAll hostBarrierAll = (Alea.Instrumentation.Barrier.HostBarrierAll) @this;
                num = 1;
                int num2 = -1640531527;
                Tuple<bool, bool> _access = hostBarrierAll._access;
                // The flag pair is folded to one int as ((a << 5) + a) ^ b, with a and b as 0 or
                // 1. This gives 0 for (false,false), 1 for (false,true), 33 for (true,false) and
                // 32 for (true,true), so all four pairs stay distinct before mixing.
                int num3 = _access.Item1 ? 1 : 0;
                // With the HostBarrierAll seed 1, (num << 6) + (num >> 2) is 64 + 0 = 64. So for
                // flags (true,false), num becomes C + 33 + 64 = C + 97.
                num = num2 + (((num3 << 5) + num3 ^ (_access.Item2 ? 1 : 0)) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>>(comp, hostBarrierAll._symbols) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Ast.ILExpression>(comp, hostBarrierAll._expr) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (hostBarrierAll._offset + ((num << 6) + (num >> 2)));
                return num;
            }
            else
            {
                // Any barrier matched by neither test above is cast to HostBarrierOne; a null
                // @this also lands here and throws on the first field read.
                Alea.Instrumentation.Barrier.HostBarrierOne hostBarrierOne = (Alea.Instrumentation.Barrier.HostBarrierOne) @this;
                // Seed 0 makes the first mix step add only the flag hash: for flags (false,false),
                // num becomes exactly C.
                num = 0;
                int num2 = -1640531527;
                Tuple<bool, bool> _access = hostBarrierOne._access;
                int num3 = _access.Item1 ? 1 : 0;
                num = num2 + (((num3 << 5) + num3 ^ (_access.Item2 ? 1 : 0)) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>>(comp, hostBarrierOne._symbols) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Ast.ILExpression>(comp, hostBarrierOne._expr) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (hostBarrierOne._offset + ((num << 6) + (num >> 2)));
                return num;
            }
        }
        internal static bool BarrierEqualsWithComparer(Alea.Instrumentation.Barrier @this, Alea.Instrumentation.Barrier that, System.Collections.IEqualityComparer comp, Microsoft.FSharp.Core.Unit unitVar)
        {
            Alea.Instrumentation.Barrier barrier = @this;
            if (barrier is Alea.Instrumentation.Barrier.DeviceBarrierAll)
            {
                Alea.Instrumentation.Barrier.DeviceBarrierAll deviceBarrierAll = (Alea.Instrumentation.Barrier.DeviceBarrierAll) @this;
                Alea.Instrumentation.Barrier.DeviceBarrierAll deviceBarrierAll2 = (Alea.Instrumentation.Barrier.DeviceBarrierAll) that;
                // The offset is an int comparison, so it is checked before walking expressions or
                // symbol tables; any mismatch returns false at once.
                if (deviceBarrierAll._offset == deviceBarrierAll2._offset)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Ast.ILExpression>(comp, deviceBarrierAll._expr, deviceBarrierAll2._expr))
                    {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>>(comp, deviceBarrierAll._symbols, deviceBarrierAll2._symbols);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else if (barrier is Alea.Instrumentation.Barrier.HostBarrierAll)
            {
                Alea.Instrumentation.Barrier.HostBarrierAll hostBarrierAll = (Alea.Instrumentation.Barrier.HostBarrierAll) @this;
                Alea.Instrumentation.Barrier.HostBarrierAll hostBarrierAll2 = (Alea.Instrumentation.Barrier.HostBarrierAll) that;
                if (hostBarrierAll._offset == hostBarrierAll2._offset)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Ast.ILExpression>(comp, hostBarrierAll._expr, hostBarrierAll2._expr))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>>(comp, hostBarrierAll._symbols, hostBarrierAll2._symbols))
                        {
                            // The flag tuples are compared item by item as plain bools, so comp
                            // plays no part. For example, (true,false) against (true,true) passes
                            // the first test and fails the second.
                            Tuple<bool, bool> _access = hostBarrierAll._access;
                            Tuple<bool, bool> _access2 = hostBarrierAll2._access;
                            bool item = _access.Item1;
                            bool item2 = _access.Item2;
                            bool item3 = _access2.Item1;
                            bool item4 = _access2.Item2;
                            if (item == item3)
                            {
                                return item2 == item4;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Fallback branch, mirroring HashBarrier: the same checks as HostBarrierAll, in
                // the same order, applied to HostBarrierOne fields.
                Alea.Instrumentation.Barrier.HostBarrierOne hostBarrierOne = (Alea.Instrumentation.Barrier.HostBarrierOne) @this;
                Alea.Instrumentation.Barrier.HostBarrierOne hostBarrierOne2 = (Alea.Instrumentation.Barrier.HostBarrierOne) that;
                if (hostBarrierOne._offset == hostBarrierOne2._offset)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Ast.ILExpression>(comp, hostBarrierOne._expr, hostBarrierOne2._expr))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>>(comp, hostBarrierOne._symbols, hostBarrierOne2._symbols))
                        {
                            Tuple<bool, bool> _access = hostBarrierOne._access;
                            Tuple<bool, bool> _access2 = hostBarrierOne2._access;
                            bool item = _access.Item1;
                            bool item2 = _access.Item2;
                            bool item3 = _access2.Item1;
                            bool item4 = _access2.Item2;
                            if (item == item3)
                            {
                                return item2 == item4;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Renders a flag pair as two characters: R in the first slot when access_0 is set, W in
        /// the second when access_1 is set, underscores otherwise. For example, (true,false) gives
        /// "R_" and (false,true) gives "_W".
        /// </summary>
        internal static string FormatAccess(bool access_0, bool access_1)
        {
            if (access_0)
            {
                if (access_1)
                {
                    return "RW";
                }
                else
                {
                    return "R_";
                }
            }
            else if (access_1)
            {
                return "_W";
            }
            else
            {
                return "__";
            }
        }
        /// <summary>
        /// Same field order and same-case precondition on obj as BarrierEqualsWithComparer, but
        /// uses F#'s comparer-free ER generic equality. The result therefore follows the default
        /// equality of ILExpression and SymbolTable rather than a supplied comparer.
        /// </summary>
        internal static bool BarrierEquals(Alea.Instrumentation.Barrier @this, Alea.Instrumentation.Barrier obj, Microsoft.FSharp.Core.Unit unitVar)
        {
            Alea.Instrumentation.Barrier barrier = @this;
            if (barrier is Alea.Instrumentation.Barrier.DeviceBarrierAll)
            {
                Alea.Instrumentation.Barrier.DeviceBarrierAll deviceBarrierAll = (Alea.Instrumentation.Barrier.DeviceBarrierAll) @this;
                Alea.Instrumentation.Barrier.DeviceBarrierAll deviceBarrierAll2 = (Alea.Instrumentation.Barrier.DeviceBarrierAll) obj;
                if (deviceBarrierAll._offset == deviceBarrierAll2._offset)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Ast.ILExpression>(deviceBarrierAll._expr, deviceBarrierAll2._expr))
                    {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>>(deviceBarrierAll._symbols, deviceBarrierAll2._symbols);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else if (barrier is Alea.Instrumentation.Barrier.HostBarrierAll)
            {
                Alea.Instrumentation.Barrier.HostBarrierAll hostBarrierAll = (Alea.Instrumentation.Barrier.HostBarrierAll) @this;
                Alea.Instrumentation.Barrier.HostBarrierAll hostBarrierAll2 = (Alea.Instrumentation.Barrier.HostBarrierAll) obj;
                if (hostBarrierAll._offset == hostBarrierAll2._offset)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Ast.ILExpression>(hostBarrierAll._expr, hostBarrierAll2._expr))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>>(hostBarrierAll._symbols, hostBarrierAll2._symbols))
                        {
                            // Here the whole flag tuple goes through generic equality in one call
                            // instead of item by item.
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<bool, bool>>(hostBarrierAll._access, hostBarrierAll2._access);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                Alea.Instrumentation.Barrier.HostBarrierOne hostBarrierOne = (Alea.Instrumentation.Barrier.HostBarrierOne) @this;
                Alea.Instrumentation.Barrier.HostBarrierOne hostBarrierOne2 = (Alea.Instrumentation.Barrier.HostBarrierOne) obj;
                if (hostBarrierOne._offset == hostBarrierOne2._offset)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Ast.ILExpression>(hostBarrierOne._expr, hostBarrierOne2._expr))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>>(hostBarrierOne._symbols, hostBarrierOne2._symbols))
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Tuple<bool, bool>>(hostBarrierOne._access, hostBarrierOne2._access);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// String identity: Invoke returns its argument unchanged.
        /// </summary>
        [System.Serializable]
        internal class IdentityString : FSharpFunc<string, string>
        {
            internal IdentityString()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Innermost layer of the chain starting at SymbolTableCurriedFunc: each Invoke calls Inner
        /// once and returns its result untouched.
        /// </summary>
        [System.Serializable]
        internal class StringFuncAdapter : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringFuncAdapter(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string value)
            {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Applies Inner to the first string and wraps the resulting function in StringFuncAdapter.
        /// So Invoke(a).Invoke(b) returns what Inner gives for a then b.
        /// </summary>
        [System.Serializable]
        internal class CurriedStringFunc : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            internal CurriedStringFunc(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(string value)
            {
                return new BarrierHelpers.StringFuncAdapter(this.Inner.Invoke(value));
            }
        }
        /// <summary>
        /// Applies Inner to the symbol table and passes the remaining string-to-string-to-string
        /// function on inside a CurriedStringFunc.
        /// </summary>
        [System.Serializable]
        internal class SymbolTableStringFunc : FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            internal SymbolTableStringFunc(FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression> symbols)
            {
                return new BarrierHelpers.CurriedStringFunc(this.Inner.Invoke(symbols));
            }
        }
        /// <summary>
        /// Outermost layer of a four-argument chain: int, symbol table, string, string, yielding
        /// string. Each Invoke takes one argument and wraps the partial result in the next layer
        /// down. So Invoke(offset).Invoke(symbols).Invoke(s1).Invoke(s2) equals Inner applied to
        /// the same four values, with a fresh wrapper at each step.
        /// </summary>
        [System.Serializable]
        internal class SymbolTableCurriedFunc : FSharpFunc<int, FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;
            internal SymbolTableCurriedFunc(FSharpFunc<int, FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(int offset)
            {
                return new BarrierHelpers.SymbolTableStringFunc(this.Inner.Invoke(offset));
            }
        }
        /// <summary>
        /// String identity, returning x untouched.
        /// </summary>
        [System.Serializable]
        internal class PassThroughString : FSharpFunc<string, string>
        {
            internal PassThroughString()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Innermost layer of the chain starting at IntSymbolTableCurriedWrapper: it forwards each
        /// string to Inner and returns Inner's result.
        /// </summary>
        [System.Serializable]
        internal class StringFuncWrapper : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringFuncWrapper(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string value)
            {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Applies Inner to the first string and wraps the result in StringFuncWrapper.
        /// </summary>
        [System.Serializable]
        internal class CurriedStringFuncWrapper : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;
            internal CurriedStringFuncWrapper(FSharpFunc<string, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(string value)
            {
                return new BarrierHelpers.StringFuncWrapper(this.Inner.Invoke(value));
            }
        }
        /// <summary>
        /// Applies Inner to the symbol table and wraps the remaining two-string function in
        /// CurriedStringFuncWrapper.
        /// </summary>
        [System.Serializable]
        internal class SymbolTableCurriedWrapper : FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>> Inner;
            internal SymbolTableCurriedWrapper(FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression> symbols)
            {
                return new BarrierHelpers.CurriedStringFuncWrapper(this.Inner.Invoke(symbols));
            }
        }
        /// <summary>
        /// Same four-argument layering as SymbolTableCurriedFunc, built from the Wrapper classes.
        /// Each Invoke still takes exactly one argument and delegates to Inner before wrapping.
        /// </summary>
        [System.Serializable]
        internal class IntSymbolTableCurriedWrapper : FSharpFunc<int, FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;
            internal IntSymbolTableCurriedWrapper(FSharpFunc<int, FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(int offset)
            {
                return new BarrierHelpers.SymbolTableCurriedWrapper(this.Inner.Invoke(offset));
            }
        }
        /// <summary>
        /// String identity, returning x unchanged.
        /// </summary>
        [System.Serializable]
        internal class EchoString : FSharpFunc<string, string>
        {
            internal EchoString()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Innermost layer of the three-argument chain int, symbol table, string: it forwards the
        /// final string to Inner.
        /// </summary>
        [System.Serializable]
        internal class StringFuncForwarder : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringFuncForwarder(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(string value)
            {
                return this.Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Applies Inner to the symbol table and wraps the resulting string function in
        /// StringFuncForwarder.
        /// </summary>
        [System.Serializable]
        internal class SymbolTableStringForwarder : FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, string>> Inner;
            internal SymbolTableStringForwarder(FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, string>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression> symbols)
            {
                return new BarrierHelpers.StringFuncForwarder(this.Inner.Invoke(symbols));
            }
        }
        /// <summary>
        /// Outermost layer of the three-argument chain: Invoke(offset).Invoke(symbols).Invoke(s)
        /// yields Inner applied to offset, symbols and s. This chain takes one string fewer than
        /// the four-argument chains above.
        /// </summary>
        [System.Serializable]
        internal class IntSymbolTableStringForwarder : FSharpFunc<int, FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, string>>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, string>>> Inner;
            internal IntSymbolTableStringForwarder(FSharpFunc<int, FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, string>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<Alea.Instrumentation.Common.SymbolTable<Ast.ILExpression>, FSharpFunc<string, string>> Invoke(int offset)
            {
                return new BarrierHelpers.SymbolTableStringForwarder(this.Inner.Invoke(offset));
            }
        }
        /// <summary>
        /// Identity continuation given to PrintFormatToStringThen by InstructionOffsetFormatter, so
        /// the formatted text is returned as built.
        /// </summary>
        [System.Serializable]
        internal class IdentityText : FSharpFunc<string, string>
        {
            internal IdentityText()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Turns an offset into a label: it looks up the instruction through getInstruction and
        /// formats it with "[%O]", which writes the object's ToString text between brackets. An
        /// instruction whose text is X gives "[X]".
        /// </summary>
        [System.Serializable]
        internal class InstructionOffsetFormatter : FSharpFunc<int, string>
        {
            /// <summary>
            /// Offset-to-instruction lookup supplied at construction; it is called once per Invoke,
            /// and whatever it returns or throws for an unknown offset passes straight through.
            /// </summary>
            public FSharpFunc<int, Cil.Instruction> getInstruction;
            internal InstructionOffsetFormatter(FSharpFunc<int, Cil.Instruction> getInstruction)
            {
                this.getInstruction = getInstruction;
            }
            public override string Invoke(int offset)
            {
                Cil.Instruction instruction = this.getInstruction.Invoke(offset);
                // A new format object and identity continuation are built on every call;
                // PrintFormatToStringThen returns a function awaiting the instruction, which is
                // then invoked with it.
                return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<Cil.Instruction, string>>(new BarrierHelpers.IdentityText(), new PrintfFormat<FSharpFunc<Cil.Instruction, string>, Unit, string, string, Cil.Instruction>("[%O]")).Invoke(instruction);
            }
        }
        /// <summary>
        /// Offset labeler with the same FSharpFunc&lt;int, string&gt; shape as
        /// InstructionOffsetFormatter that ignores its offset and yields no text for every input.
        /// </summary>
        [System.Serializable]
        internal class EmptyOffsetLabel : FSharpFunc<int, string>
        {
            internal EmptyOffsetLabel()
            {
            }
            public override string Invoke(int offset)
            {
                return "";
            }
        }
    }
}
