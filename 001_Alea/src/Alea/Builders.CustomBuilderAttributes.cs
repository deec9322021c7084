/*
 * Attributes that the IR builder consults when it compiles calls to annotated members. Each one
 * implements one or more custom builder interfaces. Given the target value, the member's
 * reflection info and the IR argument list, it either emits IR instructions and returns them as
 * Some, or returns null (None) when the call's shape does not match. The property attributes map a
 * property onto a named struct field, onto an element of an array held in such a field, or onto a
 * pointer stored as an integer in the field; the ClassField variants take the field name from the
 * property itself. RealTraitsAttribute handles the ** operator by converting its exponent to the
 * real type of the result, using the helpers in IntegerConversionEmitter, which also supplies the
 * concrete traits objects that RealTraits hands out. All emission goes through the singleton
 * IRTypeBuilder, IRInstructionBuilder and IRCommonInstructionBuilder with the shared building
 * context.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    /// <summary>
    /// Lets the builder compile the F# ** operator on real types by producing the exponent in the
    /// result's real type; any other method is declined.
    /// </summary>
    [Serializable]
    public class RealTraitsAttribute : Attribute, Builders.ICustomCallBuilder
    {
        /// <summary>
        /// Accepts only an instance call (target present) named operator_StarStar with exactly one
        /// IR argument. A missing target, another name, or zero or two-plus arguments returns null,
        /// which is None for the F# option. The value returned is the exponent in the result's
        /// type.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, MethodInfo methodInfo, FSharpList<Constructs.IRValue> parameters)
        {
            var fieldName = methodInfo.Name;
            if (target == null || !string.Equals(fieldName, "operator_StarStar") || parameters.IsEmpty || !parameters.Tail.IsEmpty)
                return null;

            var exponent = parameters.Head;
            // The exponent's CLR type comes from the method's second declared parameter, so
            // GetParameters()[1] throws IndexOutOfRangeException for a method declaring fewer than
            // two parameters.
            var parameterType = methodInfo.GetParameters()[1].ParameterType;
            var parameterIRType = Builders.IRTypeBuilder.Instance.Build(context, parameterType);
            var returnType = methodInfo.ReturnType;
            var returnIRType = Builders.IRTypeBuilder.Instance.Build(context, returnType);
            // A result type that is not floating point, such as an integer, declines the call.
            if (returnIRType.TryFloatingPoint == null)
                return null;

            // Single-precision result: an integer exponent is numerically converted to float, a
            // float exponent passes through unchanged, and any other floating exponent, such as a
            // double, is converted through Operators.ToSingle.
            if (returnIRType.FloatingPoint.Kind.IsSingle)
            {
                if (parameterIRType.TryInteger != null)
                    return Licensing.IntegerConversionEmitter.BuildIntegerConversion32(context, exponent, parameterIRType, null);
                if (parameterIRType.TryFloatingPoint == null)
                    return null;
                if (parameterIRType.FloatingPoint.Kind.IsSingle)
                    return FSharpOption<Constructs.IRValue>.Some(exponent);

                // ToSingle is generic over its source type, so it is closed over double here. The
                // call is built as an F# quotation around the exponent's own expression and then
                // compiled again by IRInstructionBuilder, rather than emitting a convert
                // instruction directly.
                var toSingle = typeof(Operators).GetMethod("ToSingle").MakeGenericMethod(typeof(double));
                var conversion = FSharpExpr.Call(toSingle, FSharpList<FSharpExpr>.Cons(exponent.Properties3.Expr, FSharpList<FSharpExpr>.Empty));
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRInstructionBuilder.Instance.Build(context, conversion));
            }

            if (parameterIRType.TryInteger != null)
                return Licensing.IntegerConversionEmitter.BuildIntegerConversion64(context, exponent, parameterIRType, null);
            if (parameterIRType.TryFloatingPoint == null)
                return null;
            if (parameterIRType.FloatingPoint.Kind.IsSingle)
            {
                var toDouble = typeof(Operators).GetMethod("ToDouble").MakeGenericMethod(typeof(float));
                var conversion = FSharpExpr.Call(toDouble, FSharpList<FSharpExpr>.Cons(exponent.Properties3.Expr, FSharpList<FSharpExpr>.Empty));
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRInstructionBuilder.Instance.Build(context, conversion));
            }
            return FSharpOption<Constructs.IRValue>.Some(exponent);
        }
    }

    /// real type traits of one real type
    [Serializable]
    public abstract class RealTraits<T>
    {
    }

    /// real type traits
    [Serializable]
    public class RealTraits
    {
        /// <summary>
        /// Each read creates a new traits object, so two reads never give the same reference.
        /// </summary>
        public static RealTraits<float> Real32
        {
            get { return new Licensing.IntegerConversionEmitter.Real32Traits(); }
        }

        public static RealTraits<double> Real64
        {
            get { return new Licensing.IntegerConversionEmitter.Real64Traits(); }
        }
    }

    /// field accessor property
    /// On F# type or Alea type annotate it as a field accessor
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class FieldToPropertyAttribute : Attribute, Builders.ICustomPropertySetBuilder, Builders.ICustomPropertyGetBuilder
    {
        /// <summary>
        /// Set once by the constructor; both the getter and the setter address this field of the
        /// target's struct type.
        /// </summary>
        internal string fieldName; // field name in the struct or class type

        public FieldToPropertyAttribute(string fieldName)
        {
            this.fieldName = fieldName;
        }

        /// <summary>
        /// Only a plain instance property read (target present, no index arguments) is handled, and
        /// it becomes a load of the named struct field; an indexed access or a call without a
        /// target returns null.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> parameters)
        {
            if (target != null && parameters.IsEmpty)
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, target.Value, fieldName));
            return null;
        }

        /// <summary>
        /// Follows the same shape rule as the getter: the assigned value is stored into the named
        /// field of the target, and the emitted store is returned.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertySetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> parameters, Constructs.IRValue value)
        {
            if (target != null && parameters.IsEmpty)
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldSet(context, target.Value, fieldName, value));
            return null;
        }
    }

    /// struct embedded array element getter/setter
    /// On F# type or Alea type annotate it as a struct embedded array element accessor
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class StructEmbeddedArrayItemAttribute : Attribute, Builders.ICustomPropertySetBuilder, Builders.ICustomPropertyGetBuilder
    {
        internal string fieldName; // field name in the struct or class type

        public StructEmbeddedArrayItemAttribute(string fieldName)
        {
            this.fieldName = fieldName;
        }

        /// <summary>
        /// Handles an indexer with exactly one index: it first loads the array held in the named
        /// field, then reads the element at that index. No index, or two or more, returns null.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> parameters)
        {
            if (target != null && !parameters.IsEmpty && parameters.Tail.IsEmpty)
            {
                var index = parameters.Head;
                var e = Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, target.Value, fieldName);
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildArrayElementGet(context, e, index));
            }
            return null;
        }

        /// <summary>
        /// Setting an element still begins with a field load, because the write goes into the array
        /// obtained from the field rather than replacing the field; the element store is what is
        /// returned.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertySetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> parameters, Constructs.IRValue value)
        {
            if (target != null && !parameters.IsEmpty && parameters.Tail.IsEmpty)
            {
                var index = parameters.Head;
                var e = Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, target.Value, fieldName);
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildArrayElementSet(context, e, index, value));
            }
            return null;
        }
    }

    /// struct embedded array getter
    /// On F# type or Alea type annotate it as a struct embedded array accessor
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class StructEmbeddedArrayPropertyAttribute : Attribute, Builders.ICustomPropertyGetBuilder
    {
        internal string fieldName; // field name in the struct or class type

        public StructEmbeddedArrayPropertyAttribute(string fieldName)
        {
            this.fieldName = fieldName;
        }

        /// <summary>
        /// Returns the array held in the named field as a whole, for reads without an index; this
        /// attribute implements no setter interface.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> parameters)
        {
            if (target != null && parameters.IsEmpty)
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, target.Value, fieldName));
            return null;
        }
    }

    // annotate a pointer of a struct as a property. So in the struct we can store an
    // int which is the address of the data, this can be helpful to make the struct unmanaged
    [Serializable]
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
    public class StructPointerPropertyAttribute : Attribute, Builders.ICustomCallBuilder, Builders.ICustomPropertySetBuilder, Builders.ICustomPropertyGetBuilder
    {
        /// <summary>
        /// Names the struct field that holds an address as an integer; the annotated property or
        /// method exposes it as a pointer.
        /// </summary>
        internal string fieldName; // field name in the struct or class type

        public StructPointerPropertyAttribute(string fieldName)
        {
            this.fieldName = fieldName;
        }

        /// <summary>
        /// Reading loads the integer from the field and converts it to a pointer of the property's
        /// IR type.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> parameters)
        {
            if (target != null && parameters.IsEmpty)
            {
                var irPropertyType = Builders.IRTypeBuilder.Instance.Build(context, propertyInfo.PropertyType);
                var irEmbeddedAddressAsInt = Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, target.Value, fieldName);
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildIntToPtr(context, irEmbeddedAddressAsInt, irPropertyType));
            }
            return null;
        }

        /// <summary>
        /// Writing goes the other way: the pointer value is turned into an integer of the field's
        /// own declared type, read from the target's struct type, before being stored. The integer
        /// width therefore follows the field and not the pointer.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertySetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> parameters, Constructs.IRValue value)
        {
            if (target != null && parameters.IsEmpty)
            {
                var self = target.Value;
                var embeddedFieldType = self.Type.Struct.FieldInfo(fieldName).FieldType;
                var irEmbeddedAddressAsInt = Builders.IRCommonInstructionBuilder.Instance.BuildPtrToInt(context, value, embeddedFieldType);
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldSet(context, self, fieldName, irEmbeddedAddressAsInt));
            }
            return null;
        }

        /// <summary>
        /// Lets an annotated method act as either accessor. With no arguments it behaves as the
        /// getter but takes the pointer type from the method's return type. With one argument it
        /// behaves as the setter and stores that argument. Two or more arguments, or no target,
        /// return null.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, MethodInfo methodInfo, FSharpList<Constructs.IRValue> parameters)
        {
            if (target == null)
                return null;

            var self = target.Value;
            if (parameters.IsEmpty)
            {
                var irReturnType = Builders.IRTypeBuilder.Instance.Build(context, methodInfo.ReturnType);
                var irEmbeddedAddressAsInt = Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, self, fieldName);
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildIntToPtr(context, irEmbeddedAddressAsInt, irReturnType));
            }
            if (parameters.Tail.IsEmpty)
            {
                var irValue = parameters.Head;
                var irPointedType = self.Type.Struct.FieldInfo(fieldName).FieldType;
                var irNewValue = Builders.IRCommonInstructionBuilder.Instance.BuildPtrToInt(context, irValue, irPointedType);
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldSet(context, self, fieldName, irNewValue));
            }
            return null;
        }
    }

    /// class field visit
    /// On F# type or Alea type annotate it as a field accessor
    [Serializable]
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ClassFieldAttribute : Attribute, Builders.ICustomPropertySetBuilder, Builders.ICustomPropertyGetBuilder
    {
        /// <summary>
        /// The field name is not stored but taken from the property's own name, so the property and
        /// the field it maps to share that name; only non-indexed instance access is handled.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> parameters)
        {
            if (target != null && parameters.IsEmpty)
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, target.Value, propertyInfo.Name));
            return null;
        }

        /// <summary>
        /// Stores value in the field named after the property and returns the emitted store.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertySetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> parameters, Constructs.IRValue value)
        {
            if (target != null && parameters.IsEmpty)
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldSet(context, target.Value, propertyInfo.Name, value));
            return null;
        }
    }

    /// class embedded array field visit
    /// On F# type or Alea type annotate it as a class embedded array field accessor
    [Serializable]
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class ClassEmbeddedArrayFieldAttribute : ClassFieldAttribute, Builders.ICustomPropertyGetBuilder
    {
        /// <summary>
        /// Element count passed to the constructor.
        /// </summary>
        internal int length;

        public ClassEmbeddedArrayFieldAttribute(int length)
        {
            this.length = length;
        }

        /// <summary>
        /// Re-listing ICustomPropertyGetBuilder makes this explicit implementation replace the
        /// inherited getter for calls through that interface, while the setter stays the one
        /// inherited from ClassFieldAttribute. The read loads the whole embedded array from the
        /// field named after the property.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> target, PropertyInfo propertyInfo, FSharpList<Constructs.IRValue> parameters)
        {
            if (target != null && parameters.IsEmpty)
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(context, target.Value, propertyInfo.Name));
            return null;
        }
    }
}

namespace Licensing
{
    using Alea;

    /// <summary>
    /// Brings an integer exponent of the real power operator to the real type of the result, and
    /// holds the traits instances of the two real types.
    /// </summary>
    internal static class IntegerConversionEmitter
    {
        /// <summary>
        /// Emits a numeric conversion of the integer exponent to float's IR type and wraps it in
        /// Some, so a custom builder can return the result directly.
        /// </summary>
        internal static FSharpOption<Constructs.IRValue> BuildIntegerConversion32(IRModuleBuildingContext context, Constructs.IRValue value, Constructs.IRType irType, Unit unitVar)
        {
            return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildNumericConvert(context, value, Builders.IRTypeBuilder.Instance.Build(context, typeof(float))));
        }

        /// <summary>
        /// Works like the 32-bit form but converts to the IR type of double.
        /// </summary>
        internal static FSharpOption<Constructs.IRValue> BuildIntegerConversion64(IRModuleBuildingContext context, Constructs.IRValue value, Constructs.IRType irType, Unit unitVar)
        {
            return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildNumericConvert(context, value, Builders.IRTypeBuilder.Instance.Build(context, typeof(double))));
        }

        /// <summary>
        /// Concrete, empty traits for float; RealTraits.Real32 hands out a fresh instance on each
        /// read.
        /// </summary>
        [Serializable]
        internal sealed class Real32Traits : RealTraits<float>
        {
        }

        /// <summary>
        /// Concrete, empty traits for double; RealTraits.Real64 hands out a fresh instance on each
        /// read.
        /// </summary>
        [Serializable]
        internal sealed class Real64Traits : RealTraits<double>
        {
        }
    }
}
