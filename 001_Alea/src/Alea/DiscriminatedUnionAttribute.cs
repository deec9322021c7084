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
        /// Builds a getter only for a parameterless property read on an instance of a union stored
        /// with the union storage scheme; every other case returns null so the caller falls back to
        /// its default handling.
        /// </summary>
        FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> instance, PropertyInfo propInfo, FSharpList<IRValue> args)
        {
            // A static property or an indexed property with arguments has no field to read here,
            // so it is not handled.
            if (instance != null && args.IsEmpty)
            {
                var unionVal = instance.Value;
                if (unionVal.Type.DiscriminatedUnion.StorageScheme.IsUnion)
                {

                    // The case fields live inside the payload field, so the payload is read first
                    // and the union member is picked from it.
                    var payloadVal = Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, unionVal, IRDiscriminatedUnionType.PayloadFieldName);
                    // The union member is selected by the name of the type that reflects the
                    // property, so each union case maps to one member of the payload.
                    var unionFieldVal =
                        Builders.IRCommonInstructionBuilder.Instance.BuildUnionFieldGet(ctx, payloadVal,
                            propInfo.ReflectedType.Name);
                    // Within the selected case, the property name must match the struct field
                    // name.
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
    }
}
