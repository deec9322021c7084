/*
 * Evaluates members on the host while code is being compiled, instead of at run time. Field reads
 * and method calls run through reflection, and each result becomes an IR constant. The IR type for
 * that constant is built from the declared field or return type, together with a lazy callback
 * that passes the computed object to the type builder. The type builder maps a type that is backed
 * by a known CLR object to a dynamic IR type over int. Accesses that cannot be evaluated this way
 * go to MemberAccessBuilders with a message naming the member.
 */
using static Alea.Builders;
using static Alea.Constructs;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using System;
using System.Reflection;

namespace Alea
{
    [Serializable]
    internal class ConstantAttribute : Attribute, ICustomCallByReturnTypeBuilder, ICustomFieldGetByFieldTypeBuilder, ICustomTypeBuilder
    {
        FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext ctx, IRTypeBuilderContext context, Type type)
        {
            // Forcing the lazy clrObject yields None (null) when no object is known for the type.
            FSharpOption<object> clrObject = context.clrObject.Value;
            if (clrObject != null)
            {
                object value = clrObject.Value;
                // The null test, as 0 or 1, is compared with embedded data. On a match, the object
                // is stored in the static info of an IRDynamicType whose base is the IR type of
                // int.
                if ((LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(value, null) ? 1 : 0) == EmbeddedData.ReadInt32(8604))
                {
                    value = clrObject.Value;
                    IRType baseType = IRTypeBuilder.Instance.Build(ctx, typeof(int));
                    IRTypeStaticInfo info = IRTypeStaticInfo.NewInstanceInfo(value);
                    return FSharpOption<IRType>.Some(new IRDynamicType(baseType, info));
                }
            }
            // Otherwise the type is formatted into a pooled message and passed through
            // OptionTypeThrowingFunc, whose result is returned.
            return PrintfModule.PrintFormatToStringThen<FSharpOption<IRType>, FSharpFunc<Type, FSharpOption<IRType>>>(
                new MemberAccessBuilders.OptionTypeThrowingFunc(),
                new PrintfFormat<FSharpFunc<Type, FSharpOption<IRType>>, Unit, string, FSharpOption<IRType>, Type>(StringPool.ReadString(11143))).Invoke(type);
        }

        FSharpOption<IRValue> ICustomFieldGetByFieldTypeBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> instance, FieldInfo field)
        {
            bool isStatic = field.IsStatic;
            string message;
            object value;
            IRType type;
            // This case needs an instance field accessed on an IR value that holds a host object.
            // The field is read from that object with reflection, so the constant is the value the
            // field has at compile time.
            if (instance != null && !isStatic && instance.Value.HasObject)
            {
                IRValue target = instance.Value;
                value = field.GetValue(target.Properties3.Object);
                // A null value leads to a BuildFieldAccessor call with a message naming the field.
                // That call's result is not used before the constant is built below.
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(value, null))
                {
                    message = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(
                        new MemberAccessBuilders.NullInstanceFieldFormatIdentity(),
                        new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(11676))).Invoke(field.Name);
                    MemberAccessBuilders.BuildFieldAccessor<Unit>(instance, field, message);
                }
                type = IRTypeBuilder.Instance.Build(ctx, field.FieldType, LazyExtensions.Create<FSharpOption<object>>(new MemberAccessBuilders.InstanceFieldConstantFunc(value)));
                return FSharpOption<IRValue>.Some(IRConstantBuilder.Instance.Build<object>(ctx, type, value));
            }
            // A static field with no instance is read with GetValue(null). A field that is not
            // readonly, and a null value, each first lead to a BuildFieldAccessor call with its
            // own message.
            if (instance == null && isStatic)
            {
                if (!field.IsInitOnly)
                {
                    message = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(
                        new MemberAccessBuilders.MutableStaticFieldFormatIdentity(),
                        new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(11840))).Invoke(field.Name);
                    MemberAccessBuilders.BuildFieldAccessor<Unit>(instance, field, message);
                }
                value = field.GetValue(null);
                if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(value, null))
                {
                    message = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(
                        new MemberAccessBuilders.NullStaticFieldFormatIdentity(),
                        new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(12048))).Invoke(field.Name);
                    MemberAccessBuilders.BuildFieldAccessor<Unit>(instance, field, message);
                }
                type = IRTypeBuilder.Instance.Build(ctx, field.FieldType, LazyExtensions.Create<FSharpOption<object>>(new MemberAccessBuilders.StaticFieldConstantFunc(value)));
                return FSharpOption<IRValue>.Some(IRConstantBuilder.Instance.Build<object>(ctx, type, value));
            }
            // Every other combination goes to BuildFieldAccessor, and its result is returned. That
            // covers an instance on a static field, no instance on an instance field, and an
            // instance value without a host object.
            message = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(
                new MemberAccessBuilders.UnreadableFieldFormatIdentity(),
                new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(11605))).Invoke(field.Name);
            return MemberAccessBuilders.BuildFieldAccessor<FSharpOption<IRValue>>(instance, field, message);
        }

        FSharpOption<IRValue> ICustomCallByReturnTypeBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> args)
        {
            bool isStatic = method.IsStatic;
            object result;
            IRType type;
            // The method is invoked on the host with the IR arguments mapped back to objects, and
            // its return value becomes the constant. For example, a method that returns 42
            // compiles to a constant of its return type holding 42.
            if (instance != null && !isStatic && instance.Value.HasObject)
            {
                IRValue target = instance.Value;
                result = method.Invoke(target.Properties3.Object, MemberAccessBuilders.MapArgumentsToObjects(args, instance, method, null));
                type = IRTypeBuilder.Instance.Build(ctx, method.ReturnType, LazyExtensions.Create<FSharpOption<object>>(new MemberAccessBuilders.InstanceCallResultConstantFunc(result)));
                return FSharpOption<IRValue>.Some(IRConstantBuilder.Instance.Build<object>(ctx, type, result));
            }
            if (instance == null && isStatic)
            {
                result = method.Invoke(null, MemberAccessBuilders.MapArgumentsToObjects(args, instance, method, null));
                type = IRTypeBuilder.Instance.Build(ctx, method.ReturnType, LazyExtensions.Create<FSharpOption<object>>(new MemberAccessBuilders.StaticCallResultConstantFunc(result)));
                return FSharpOption<IRValue>.Some(IRConstantBuilder.Instance.Build<object>(ctx, type, result));
            }
            // Calls that fit neither case are handed to BuildMethodCall with a pooled message.
            return MemberAccessBuilders.BuildMethodCall<FSharpOption<IRValue>>(args, instance, method, StringPool.ReadString(12226));
        }
    }
}
