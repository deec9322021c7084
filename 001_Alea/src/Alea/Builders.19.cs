using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Builders
    {
        public sealed partial class ToUnmanagedMarshaler
        {
            /// <summary>
            /// Builds the ordered list of marshaler steps tried for a to-unmanaged call; each step
            /// returns an option so the first one that yields Some wins.
            /// </summary>
            internal FSharpList<FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>>>> GetMarshalers<TIRType, TObject>() where TIRType : Constructs.IRType
            {
                // Order matters: earlier binders take precedence, so moving an entry changes which
                // marshaler handles a value that several could accept.
                var marshalers = new FSharpFunc<FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<IntPtr, Unit>>>>, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TObject, FSharpFunc<IntPtr, FSharpOption<Unit>>>>>>[]
                {
                    new MarshalerBinder<TIRType, TObject>(this),
                    new MarshalerBinder2<TIRType, TObject>(this),
                    new MarshalerStepBinder<TIRType, TObject>(this),
                    new MarshalerChainBinder<TIRType, TObject>(this),
                    new MarshalerInvokeBinder<TIRType, TObject>(this),
                    new MarshalerCurriedBinder<TIRType, TObject>(this),
                    new MarshalerBinderCurried<TIRType, TObject>(this),
                    new MarshalPhaseCurry<TIRType, TObject>(this)
                };
                return ListModule.OfArray(marshalers);
            }

            internal void MarshalWithPicks(ToUnmanagedMarshalContext ctx, Constructs.IRType irType, object clrObject, IntPtr buffer)
            {
                object value = clrObject == null ? null : clrObject;
                // Activation is checked before any marshaler runs, so no buffer write happens on
                // an inactive builder.
                @this.contents.CheckActivation();
                // TryPick stops at the first marshaler that returns Some; later marshalers are
                // never run for that value.
                var picked = ListModule.TryPick(new MarshalPhaseApplier(this, ctx, irType, buffer, value), GetMarshalers<Constructs.IRType, object>());
                // None means no marshaler accepted this IR type and object pair, so the call ends
                // in a formatted unsupported error instead of leaving the buffer unwritten
                // silently.
                if (picked == null)
                {
                    FormatUnsupported<Unit>(irType, value);
                }
            }
        }

        /// <summary>
        /// OfUnmanagedMarshalers marshal unmanaged data back to CLR objects,
        /// also by a custom marshaler.
        /// </summary>
        [Serializable]
        public sealed partial class OfUnmanagedMarshaler : OverloadableBuilder<Type, ICustomOfUnmanagedMarshaler>
        {
            internal FSharpRef<OfUnmanagedMarshaler> @this;
            internal static Lazy<OfUnmanagedMarshaler> instanceLazy;
            internal static int initState;

            public static OfUnmanagedMarshaler Instance
            {
                get { return instanceLazy.Value; }
            }

            public OfUnmanagedMarshalResult Marshal(OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, IntPtr buffer)
            {
                return Marshal2(ctx, irType, clrType, buffer);
            }

            internal T FormatFailure<T>(Constructs.IRType irType, Type clrType)
            {
                FSharpFunc<Type, FSharpFunc<Constructs.IRType, T>> format = PrintfModule.PrintFormatToStringThen<T, FSharpFunc<Type, FSharpFunc<Constructs.IRType, T>>>(
                    new ErrorThrower2<T>(),
                    new PrintfFormat<FSharpFunc<Type, FSharpFunc<Constructs.IRType, T>>, Unit, string, T, Tuple<Type, Constructs.IRType>>(Licensing.StringPool.ReadString(75260)));
                // Arguments are passed as CLR type then IR type, matching the order the format
                // string expects.
                return FSharpFunc<Type, Constructs.IRType>.InvokeFast<T>(new ClrTypeBinder<T>(format), clrType, irType);
            }

            internal FSharpOption<OfUnmanagedMarshalResult> TryMarshalCustom(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> next, OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, IntPtr buffer)
            {
                FSharpOption<object> inplace = ctx.inplaceObject;
                // A self-referencing IR type is rejected before any custom marshaler is consulted,
                // so it fails even when an in-place object is supplied.
                if (irType.TrySelfReference != null)
                {
                    throw new Exception(Licensing.StringPool.ReadString(75363));
                }
                if (inplace != null)
                {
                    object value = inplace.Value;
                    // The in-place object is only used when its null state matches the configured
                    // flag; otherwise this step yields None and the next marshaler is tried.
                    if ((value == null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(117199))
                    {
                        var custom = value as ICustomOfUnmanagedMarshaler;
                        if (custom != null)
                        {
                            return custom.Marshal(ctx, irType, clrType, buffer);
                        }
                        // An in-place object that does not implement ICustomOfUnmanagedMarshaler
                        // is not an error; the step just declines.
                        return null;
                    }
                }
                return null;
            }

            internal FSharpOption<OfUnmanagedMarshalResult> TryMarshalFromAttributes(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<Constructs.IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> next, OfUnmanagedMarshalContext ctx, Constructs.IRType irType, Type clrType, IntPtr buffer)
            {
                // The inherit flag for attribute lookup comes from configuration, so whether
                // base-type attributes count depends on that value.
                object[] attributes = clrType.GetCustomAttributes(typeof(ICustomOfUnmanagedMarshaler), Licensing.EmbeddedData.ReadInt32(117203) != 0);
                // The first attribute whose dispatcher returns Some produces the result; with no
                // matching attributes the step yields None.
                return ArrayModule.TryPick<object, OfUnmanagedMarshalResult>(new OfUnmanagedAttrDispatcher(ctx, irType, clrType, buffer), attributes);
            }
        }
    }
}
