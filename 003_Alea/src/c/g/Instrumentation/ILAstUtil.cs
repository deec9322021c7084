/*
 * Holds static lookup tables of ILAst opcodes in three groups: element stores, element loads
 * (which also include the address load Ldelema), and call-like operations (which also include
 * Newobj). Each group is kept as an F# list and as a HashSet. The sets are filled from the
 * matching lists on Alea.Instrumentation.ILAstUtil when the type initializes, so later membership
 * tests take constant time. Every member is hidden from debugger variable windows.
 */
namespace c.g.Instrumentation
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using ICSharpCode.Decompiler;
    using ICSharpCode.Decompiler.ILAst;
    using Microsoft.FSharp.Collections;

    internal static class ILAstUtil
    {
        /// <summary>
        /// Nine store opcodes, from Stelem_Any to Stelem_Ref, in a fixed order that an F# list
        /// preserves.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly FSharpList<ILCode> StelemCodeList =
            ListModule.OfArray(new[] {
                ILCode.Stelem_Any,
                ILCode.Stelem_I,
                ILCode.Stelem_I1,
                ILCode.Stelem_I2,
                ILCode.Stelem_I4,
                ILCode.Stelem_I8,
                ILCode.Stelem_R4,
                ILCode.Stelem_R8,
                ILCode.Stelem_Ref });

        /// <summary>
        /// Built from the store-element list on Alea.Instrumentation.ILAstUtil, which is
        /// StelemCodeList here, so it is declared after that list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly HashSet<ILCode> StelemCodeSet =
            new HashSet<ILCode>(
                Alea.Instrumentation.ILAstUtil.StelemCodeList);

        /// <summary>
        /// Thirteen load opcodes, including the unsigned widths and Ldelema.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly FSharpList<ILCode> LdelemCodeList =
            ListModule.OfArray(new[] {
                ILCode.Ldelem_Any,
                ILCode.Ldelem_I,
                ILCode.Ldelem_I1,
                ILCode.Ldelem_I2,
                ILCode.Ldelem_I4,
                ILCode.Ldelem_I8,
                ILCode.Ldelem_R4,
                ILCode.Ldelem_R8,
                ILCode.Ldelem_Ref,
                ILCode.Ldelem_U1,
                ILCode.Ldelem_U2,
                ILCode.Ldelem_U4,
                ILCode.Ldelema });

        /// <summary>
        /// Copied once at type initialization; any duplicate opcodes in the source list collapse to
        /// one entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly HashSet<ILCode> LdelemCodeSet =
            new HashSet<ILCode>(
                Alea.Instrumentation.ILAstUtil.LdelemCodeList);

        /// <summary>
        /// Includes property getter and setter forms, indirect calls and object construction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly FSharpList<ILCode> CallCodeList =
            ListModule.OfArray(new[] {
                ILCode.Call,
                ILCode.CallGetter,
                ILCode.CallSetter,
                ILCode.Calli,
                ILCode.Callvirt,
                ILCode.CallvirtGetter,
                ILCode.CallvirtSetter,
                ILCode.Newobj });

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly HashSet<ILCode> CallCodeSet =
            new HashSet<ILCode>(
                Alea.Instrumentation.ILAstUtil.CallCodeList);

        /// <summary>
        /// Starts at zero and is shared by every user of this class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int Counter;
    }
}
