/*
 * Unmarshals integer-typed IR values, enums and one-dimensional arrays from unmanaged memory. It
 * picks a CLR type and hands each value to the passed-in unmarshal function. Both methods return
 * None (null) for cases they do not handle, leaving the value to other marshalers. Enums reuse the
 * integer path, and arrays go back through the same unmarshal function once per element.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Quotations;
using static Alea.Constructs;

namespace Alea
{
    public static partial class Builders
    {
        /// <summary>
        /// Maps the IR integer's width and signedness to the matching CLR integer type, then
        /// delegates the read at p to unmarshal; for example, 16 bits unsigned selects ushort.
        /// Widths other than 8, 16, 32 or 64 yield None.
        /// </summary>
        internal static FSharpOption<OfUnmanagedMarshalResult> MarshalIntegerType(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> unmarshal, OfUnmanagedMarshalContext ctx, IRType irType, IntPtr p, Microsoft.FSharp.Core.Unit __)
        {
            var bits = irType.Integer.Bits;
            var signed = irType.Integer.Signed;

            switch (bits)
            {
                case 8:
                    return signed ? 
                        FSharpOption<OfUnmanagedMarshalResult>.Some(unmarshal.Invoke(ctx).Invoke(irType).Invoke(typeof(sbyte)).Invoke(p)) : 
                        FSharpOption<OfUnmanagedMarshalResult>.Some(unmarshal.Invoke(ctx).Invoke(irType).Invoke(typeof(byte)).Invoke(p));
                case 16:
                    return signed ? 
                        FSharpOption<OfUnmanagedMarshalResult>.Some(unmarshal.Invoke(ctx).Invoke(irType).Invoke(typeof(short)).Invoke(p)) : 
                        FSharpOption<OfUnmanagedMarshalResult>.Some(unmarshal.Invoke(ctx).Invoke(irType).Invoke(typeof(ushort)).Invoke(p));
                case 32:
                    return signed ? 
                        FSharpOption<OfUnmanagedMarshalResult>.Some(unmarshal.Invoke(ctx).Invoke(irType).Invoke(typeof(int)).Invoke(p)) : 
                        FSharpOption<OfUnmanagedMarshalResult>.Some(unmarshal.Invoke(ctx).Invoke(irType).Invoke(typeof(uint)).Invoke(p));
                case 64:
                    return signed ? 
                        FSharpOption<OfUnmanagedMarshalResult>.Some(unmarshal.Invoke(ctx).Invoke(irType).Invoke(typeof(long)).Invoke(p)) : 
                        FSharpOption<OfUnmanagedMarshalResult>.Some(unmarshal.Invoke(ctx).Invoke(irType).Invoke(typeof(ulong)).Invoke(p));
                default:
                    return null;
            }
        }

        internal static FSharpOption<OfUnmanagedMarshalResult> MarshalTypeValue(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> unmarshal, OfUnmanagedMarshalContext ctx, IRType irType, Type type, IntPtr p, Microsoft.FSharp.Core.Unit __)
        {
            if (type.IsEnum)
            {
                var f = new EnumResultConverter(type);
                // An enum is handled only when its IR type is an integer, and the integer result
                // is then passed through the converter. A non-integer IR type gives None.
                return irType.TryInteger != null
                    ? OptionModule.Map(f, MarshalIntegerType(unmarshal, ctx, irType, p, null)) 
                    : null;
            }
                
            // The length and element layout come from the IR array type, not from the CLR array
            // type.
            if (type.IsArray && irType.TryArray != null && irType.Array.Rank == 1)
            {
                var eType = type.GetElementType();
                var eIRType = irType.Array.ElementType;
                var eLen = irType.Array.Length;
                var array = Array.CreateInstance(eType, eLen);
                for (var i = 0; i < eLen; ++i)
                {
                    // Elements are packed at the IR element size, so with 4-byte elements, element
                    // 3 is read at p + 12.
                    var eptr = p + i * eIRType.SizeInfo.size;
                    var er = unmarshal.Invoke(ctx).Invoke(eIRType).Invoke(eType).Invoke(eptr);
                    // Each element must come back as a newly marshaled object; any other result
                    // kind throws.
                    array.SetValue(
                        er is OfUnmanagedMarshalResult.MarshaledNewObject ? 
                        ((OfUnmanagedMarshalResult.MarshaledNewObject)er).item : 
                        throw new Exception("should not happen"), i);
                }
                return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(array));
            }
            
            return null;
        }
    }
}
