/*
 * Connects discriminated unions to the compiler and to the marshalers. It builds the IR type of a
 * union, reads a case field when a property of that case is accessed on a union value, and copies
 * union values to and from unmanaged memory. Each hook returns an F# option, and None means the
 * hook declines. The marshaling hooks give the union type the generic marshalers as curried F#
 * functions, so that each field goes through the usual marshaling path.
 */
using System.Reflection;

using static Alea.Builders;
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    [System.Serializable]
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false)]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public partial class DiscriminatedUnionAttribute : System.Attribute, ICustomOfUnmanagedMarshaler, ICustomToUnmanagedMarshaler, ICustomPropertyGetBuilder, ICustomTypeBuilder
    {
        /// <summary>
        /// Only the no-argument instance properties of a union stored with a payload are handled.
        /// The lookup goes through three levels: the payload struct field of the value, then the
        /// union member named after the property's reflected case class, then the struct field
        /// named after the property. For a property Item1 on case class Foo, it reads payload, then
        /// Foo, then Item1.
        /// </summary>
        FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> instance, PropertyInfo propInfo, FSharpList<IRValue> args)
        {
            // A null option is F# None, so static properties and indexed properties (non-empty
            // args) fall back to the default getter.
            if (instance != null && args.IsEmpty)
            {
                var unionVal = instance.Value;
                // Other storage schemes have no payload field to walk, so the builder declines.
                if (unionVal.Type.DiscriminatedUnion.StorageScheme.IsWithPayload)
                {

                    var payloadVal = Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, unionVal, IRDiscriminatedUnionType.PayloadFieldName);
                    var unionFieldVal =
                        Builders.IRCommonInstructionBuilder.Instance.BuildUnionFieldGet(ctx, payloadVal,
                            propInfo.ReflectedType.Name);
                    var structVal = Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, unionFieldVal,
                        propInfo.Name);
                    return FSharpOption<IRValue>.Some(structVal);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The union type is laid out by its cases: a tag, and the fields of the cases as the
        /// storage scheme places them; each field type is built by the type builder.
        /// </summary>
        FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext typeCtx, System.Type type)
        {
            // The closure captures ctx, so the field types of every case are built in the same
            // module context as the union itself.
            return FSharpOption<IRType>.Some(IRDiscriminatedUnionType.Create(ctx.IRContext, type, FSharpFunc<System.Type, IRType>.FromConverter(t => IRTypeBuilder.Instance.Build(ctx, t))));
        }

        /// <summary>
        /// Writes the tag and the fields of the value's case, each field through the marshaler.
        /// </summary>
        FSharpOption<Unit> ICustomToUnmanagedMarshaler.Marshal(ToUnmanagedMarshalContext ctx, IRType irType, object clrObject, nint buffer)
        {
            // The union type supplies each field's type, object and address, and this function
            // forwards them to the generic marshaler. The Unit result of F# is null here.
            irType.DiscriminatedUnion.MarshalToUnmanaged(ctx, clrObject, buffer,
                FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<nint, Unit>>>>.FromConverter(c =>
                FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<nint, Unit>>>.FromConverter(t =>
                FSharpFunc<object, FSharpFunc<nint, Unit>>.FromConverter(o =>
                FSharpFunc<nint, Unit>.FromConverter(p => { ToUnmanagedMarshaler.Instance.Marshal<object>(c, t, o, p); return null; })))));
            // Some of Unit marks the value as handled, which stops the default marshaling from
            // running.
            return FSharpOption<Unit>.Some(null);
        }

        /// <summary>
        /// Reads the case from the stored tag and makes the value from its fields, each read
        /// through the marshaler.
        /// </summary>
        FSharpOption<OfUnmanagedMarshalResult> ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext ctx, IRType irType, System.Type clrType, nint buffer)
        {
            // The union reads its tag to choose the case, and this function reads each of that
            // case's fields through the generic marshaler.
            object value = irType.DiscriminatedUnion.MarshalOfUnmanaged(ctx, buffer,
                FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<System.Type, FSharpFunc<System.IntPtr, OfUnmanagedMarshalResult>>>>.FromConverter(c =>
                FSharpFunc<IRType, FSharpFunc<System.Type, FSharpFunc<System.IntPtr, OfUnmanagedMarshalResult>>>.FromConverter(t =>
                FSharpFunc<System.Type, FSharpFunc<System.IntPtr, OfUnmanagedMarshalResult>>.FromConverter(ty =>
                FSharpFunc<System.IntPtr, OfUnmanagedMarshalResult>.FromConverter(p => OfUnmanagedMarshaler.Instance.Marshal(c, t, ty, p))))));
            // The union value is reported as a newly made object rather than filled into an
            // existing instance.
            return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(value));
        }
    }
}
