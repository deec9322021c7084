/*
 * Builds IR types for CLR values whose layout depends on the object at hand: struct fields,
 * arrays, delegates and class objects such as closures. Each builder takes the recursive buildType
 * function and an IRTypeBuilderContext whose lazy clrObject holds the concrete object being typed
 * and whose closureSet is handed on to nested calls to track objects already entered. Delegate
 * targets are found through ReflectionUtil.TryResolveDelegate, and captured objects are typed by
 * calling buildType again with a context that carries that object. Builders that don't apply
 * return null, which is F# None.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;

namespace Alea
{
    public static partial class Builders
    {
        /// <summary>
        /// Pairs the field's declared name with the IR type produced by
        /// IRStructOrUnionFieldTypeBuilder for that field. Field types that are neither arrays nor
        /// value types first pass the declaring type and the field to a two-argument formatter.
        /// </summary>
        internal static Tuple<string, Constructs.IRType> BuildStructField(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> buildType, IRModuleBuildingContext moduleContext, IRTypeBuilderContext typeContext, Type declaringType, System.Reflection.FieldInfo field)
        {
            var arg00 = field.FieldType;
            // Arrays and value types take no extra step; every other field type reaches the
            // formatter below.
            if (arg00.IsArray) {
            } else if (arg00.IsValueType) {
            } else {
                var fmt = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<Type, FSharpFunc<System.Reflection.FieldInfo, Unit>>>(new PrintSink(), new PrintfFormat<FSharpFunc<Type, FSharpFunc<System.Reflection.FieldInfo, Unit>>, Unit, string, Unit, Tuple<Type, System.Reflection.FieldInfo>>(Licensing.StringPool.ReadString(69823)));
                FSharpFunc<Type, System.Reflection.FieldInfo>.InvokeFast<Unit>(new FieldTypeApplier(fmt), declaringType, field);
            }
            var fieldDecName = field.Name;
            var ctdl = LazyExtensions.Create<FSharpOption<object>>(new FieldValueOptionClosure(typeContext, field));
            // The singleton builder gets buildType and both contexts, so any nested types it
            // builds share the caller's closureSet.
            return new Tuple<string, Constructs.IRType>(fieldDecName, Builders.IRStructOrUnionFieldTypeBuilder.Instance.BuildFieldType(buildType, moduleContext, typeContext, field));
        }
        /// <summary>
        /// Only an element type with size information produces a result: a struct of two fields, a
        /// pointer to the element IR type and an IR array type over the long IR type with the
        /// array's rank. For example, int[,] gives element int and rank 2. Any other element type
        /// returns None.
        /// </summary>
        internal static FSharpOption<Constructs.IRType> BuildArrayType(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> buildType, IRModuleBuildingContext moduleContext, IRTypeBuilderContext typeContext, Type type, Unit unit)
        {
            // construct non-primitive array types
            var arrRank = type.GetArrayRank();
            var elemType = type.GetElementType();
            // The element is built in a context whose object is empty, so its IR type never
            // depends on this array instance; only closureSet carries over.
            var tyElem = FSharpFunc<IRTypeBuilderContext, Type>.InvokeFast<Constructs.IRType>(buildType, new IRTypeBuilderContext(LazyExtensions.Create<FSharpOption<object>>(new EmptyObjectOptionClosure()), typeContext.closureSet), elemType);
            // create array type for elemType
            if (tyElem.TrySizeInfo != null)
            {
                // The long IR type is built in a context whose object comes from LazyLongType, and
                // the same rank as the CLR array is passed on.
                var tyArr = Constructs.IRArrayType.Create(moduleContext.IRContext, FSharpFunc<IRTypeBuilderContext, Type>.InvokeFast<Constructs.IRType>(buildType, new IRTypeBuilderContext(LazyExtensions.Create<FSharpOption<object>>(new LazyLongType()), typeContext.closureSet), typeof(long)), arrRank, null);
                // Pointer width follows CompileOptions.AddressSize, so the struct's layout changes
                // with the target address size.
                var tyPtr = Constructs.IRPointerType.Create(moduleContext.IRContext, moduleContext.CompileOptions.AddressSize, tyElem, new TypeQualifier(Licensing.EmbeddedData.ReadInt32(114919) != 0, Licensing.EmbeddedData.ReadInt32(114923) != 0), null, null);
                // Field count, slot indices and field names come from embedded data and the string
                // pool; the two slots receive the pointer and the array type.
                var fields = new Tuple<string, Constructs.IRType>[Licensing.EmbeddedData.ReadInt32(114927)];
                fields[Licensing.EmbeddedData.ReadInt32(114931)] = new Tuple<string, Constructs.IRType>(Licensing.StringPool.ReadString(51365), tyPtr);
                fields[Licensing.EmbeddedData.ReadInt32(114935)] = new Tuple<string, Constructs.IRType>(Licensing.StringPool.ReadString(58388), tyArr);
                var sbparam = Constructs.IRStructOrUnionBuildingParam.Create(fields, null, null);
                // The struct carries a reference hint in the Generic address space, which
                // BuildClassType does not add to its structs.
                var result = new Constructs.IRStructType(moduleContext.IRContext, sbparam, FSharpOption<Constructs.IRRefTypeHint>.Some(new Constructs.IRRefTypeHint(new TypeQualifier(Licensing.EmbeddedData.ReadInt32(114939) != 0, Licensing.EmbeddedData.ReadInt32(114943) != 0), AddressSpace.Generic)));
                result.needTrack = Licensing.EmbeddedData.ReadInt32(114947) != 0;
                return FSharpOption<Constructs.IRType>.Some(result);
            }
            // Returning None here lets the caller fall back to another rule for arrays of unsized
            // elements.
            return null;
        }
        /// <summary>
        /// Turns a delegate instance taken from the context into an IRDynamicType that pairs a
        /// binder type with delegate info built from the target method.
        /// </summary>
        internal static FSharpOption<Constructs.IRType> BuildDelegateType(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> buildType, IRTypeBuilderContext typeContext, Type type, Unit unit)
        {
            // it is delegate type
            var env = typeContext.clrObject.Value;
            // With no object in the context, the delegate type alone is passed to a formatter and
            // its result is returned.
            if (env == null)
            {
                return PrintfModule.PrintFormatToStringThen<FSharpOption<Constructs.IRType>, FSharpFunc<Type, FSharpOption<Constructs.IRType>>>(new ThrowingOptionTypeFunction(), new PrintfFormat<FSharpFunc<Type, FSharpOption<Constructs.IRType>>, Unit, string, FSharpOption<Constructs.IRType>, Type>(Licensing.StringPool.ReadString(70033))).Invoke(type);
            }

            var envValue = env.Value;

            // A resolved delegate yields an optional target object and the MethodInfo; None means
            // the object could not be resolved and goes to the formatter with both the type and
            // the object.
            var envOption = Licensing.PlatformInterop.ReflectionUtil.TryResolveDelegate(envValue);
            Tuple<FSharpOption<object>, System.Reflection.MethodInfo> envMatch;
            if (envOption == null)
            {
                var fmt = PrintfModule.PrintFormatToStringThen<FSharpOption<Constructs.IRType>, FSharpFunc<Type, FSharpFunc<object, FSharpOption<Constructs.IRType>>>>(new FailingIRTypeLookup(), new PrintfFormat<FSharpFunc<Type, FSharpFunc<object, FSharpOption<Constructs.IRType>>>, Unit, string, FSharpOption<Constructs.IRType>, Tuple<Type, object>>(Licensing.StringPool.ReadString(70128)));
                return FSharpFunc<Type, object>.InvokeFast<FSharpOption<Constructs.IRType>>(new ObjectTypeResolver(fmt), type, envValue);
            }
            else
            {
                envMatch = envOption.Value;
            }
            // A missing target is the static case that the comment below names.
            if (envMatch.Item1 == null)
            {
                var methodInfo = envMatch.Item2;
                // static method, with no capture

                var newEnv = LazyExtensions.CreateFromValue<FSharpOption<object>>(null);
                // With no capture to describe, the binder is the int IR type built in an empty
                // context.
                var binderTy = FSharpFunc<IRTypeBuilderContext, Type>.InvokeFast<Constructs.IRType>(buildType, new IRTypeBuilderContext(newEnv, typeContext.closureSet), typeof(int));
                var delegateInfo = Constructs.IRTypeStaticInfo.NewDelegateInfo(methodInfo);
                return FSharpOption<Constructs.IRType>.Some(new Constructs.IRDynamicType(binderTy, delegateInfo));
            }
            else
            {
                // not static
                var capture = envMatch.Item1.Value;
                var methodInfo = envMatch.Item2;

                var newEnv = LazyExtensions.CreateFromValue<FSharpOption<object>>(FSharpOption<object>.Some(capture));
                // The binder type is built from the method's ReflectedType with the captured
                // object as context, so the capture's layout follows its actual field values.
                var binderTy = FSharpFunc<IRTypeBuilderContext, Type>.InvokeFast<Constructs.IRType>(buildType, new IRTypeBuilderContext(newEnv, typeContext.closureSet), methodInfo.ReflectedType);
                var delegateInfo = Constructs.IRTypeStaticInfo.NewDelegateInfo(methodInfo);
                return FSharpOption<Constructs.IRType>.Some(new Constructs.IRDynamicType(binderTy, delegateInfo));
            }
        }

        /// <summary>
        /// Types a field whose owner value may be a delegate. With a delegate target, checks run in
        /// this order: a target equal to the current object gives a self-reference type; a target
        /// already in closureSet goes to a formatter; otherwise the current object is recorded and
        /// the field is built from its value. Static delegates and non-delegate owners skip
        /// straight to the plain value build.
        /// </summary>
        internal static FSharpOption<Tuple<string, Constructs.IRType>> BuildSelfReferenceField(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> buildType, IRTypeBuilderContext typeContext, Type type, System.Reflection.FieldInfo field, string fieldName, System.Lazy<FSharpOption<object>> fieldValue, FSharpOption<object> ownerOption, Unit unit)
        {
            var owner = ownerOption.Value;
            // Both ownerOption and the context's object must be Some; these reads assume it.
            var cur = typeContext.clrObject.Value.Value;

            var ownerMatch = Licensing.PlatformInterop.ReflectionUtil.TryResolveDelegate(owner);
            if (ownerMatch != null)
            {
                if (ownerMatch.Value.Item1 != null)
                {
                    // GenericEqualityIntrinsic uses F# equality, so an Equals override on the
                    // target decides whether this counts as self-reference.
                    if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(ownerMatch.Value.Item1.Value, cur))
                    {
                        var capture = ownerMatch.Value.Item1.Value;
                        // check if recursively build struct or union type
                        var tyRecStruct = new Constructs.IRSelfReferenceType(FSharpFunc<IRTypeBuilderContext, Type>.InvokeFast<Constructs.IRType>(buildType, new IRTypeBuilderContext(LazyExtensions.CreateFromValue<FSharpOption<object>>(null), new HashSet<object>()), typeof(int)));
                        // The self-reference wraps an int IR type built with an empty context and
                        // a fresh set, so typing does not recurse into the current object.
                        return FSharpOption<Tuple<string, Constructs.IRType>>.Some(new Tuple<string, Constructs.IRType>(fieldName, tyRecStruct));
                    }
                }
            }
            if (ownerMatch != null)
            {

                if (ownerMatch.Value.Item1 != null)
                {
                    // This check follows the equality test, so a direct self-reference is never
                    // treated as a closure already entered.
                    if (typeContext.closureSet.Contains(ownerMatch.Value.Item1.Value) == true)
                    {
                        var capture = ownerMatch.Value.Item1.Value;
                        var fmt = PrintfModule.PrintFormatToStringThen<FSharpOption<Tuple<string, Constructs.IRType>>, FSharpFunc<Type, FSharpFunc<System.Reflection.FieldInfo, FSharpOption<Tuple<string, Constructs.IRType>>>>>(new FailingTypedFieldLookup(), new PrintfFormat<FSharpFunc<Type, FSharpFunc<System.Reflection.FieldInfo, FSharpOption<Tuple<string, Constructs.IRType>>>>, Unit, string, FSharpOption<Tuple<string, Constructs.IRType>>, Tuple<Type, System.Reflection.FieldInfo>>(Licensing.StringPool.ReadString(70258)));
                        return FSharpFunc<Type, System.Reflection.FieldInfo>.InvokeFast<FSharpOption<Tuple<string, Constructs.IRType>>>(new FieldTypeResolver(fmt), type, field);
                    }
                }
            }
            if (ownerMatch != null)
            {
                if (ownerMatch.Value.Item1 != null)
                {
                    var capture = ownerMatch.Value.Item1.Value;
                    // Adding the current object before the nested build lets deeper calls that
                    // reach it again hit the check above; nothing here removes it from the set.
                    typeContext.closureSet.Add(cur);
                    return Builders.BuildFieldTypeInValueContext(buildType, typeContext, field, fieldName, fieldValue, null);
                }
            }
            return Builders.BuildFieldTypeInValueContext(buildType, typeContext, field, fieldName, fieldValue, null);
        }




        /// <summary>
        /// Builds a field's IR type with the field's value as the context object.
        /// </summary>
        internal static FSharpOption<Tuple<string, Constructs.IRType>> BuildFieldTypeInValueContext(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> buildType, IRTypeBuilderContext typeContext, System.Reflection.FieldInfo field, string fieldName, System.Lazy<FSharpOption<object>> fieldValue, Unit unit)
        {
            // The lazy field value becomes the new context's object, so it is read only if
            // buildType asks for it; closureSet is shared with the caller.
            var fieldType = FSharpFunc<IRTypeBuilderContext, Type>.InvokeFast<Constructs.IRType>(buildType, new IRTypeBuilderContext(fieldValue, typeContext.closureSet), field.FieldType);
            return FSharpOption<Tuple<string, Constructs.IRType>>.Some(new Tuple<string, Constructs.IRType>(fieldName, fieldType));
        }

        /// <summary>
        /// A class object, such as a closure, is built as a struct of its instance fields, each
        /// typed from its value in the object. Without an object in the context the class is left
        /// to the CLR object rule.
        /// </summary>
        internal static FSharpOption<Constructs.IRType> BuildClassType(FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, Constructs.IRType>> buildType, IRModuleBuildingContext moduleContext, IRTypeBuilderContext typeContext, Type type, Unit unit)
        {
            // The lazy object is forced here; an empty object means None.
            if (typeContext.clrObject.Value == null)
                return null;
            // The attribute is looked up without inheritance, and the flag and its negation are
            // both passed to the resolver.
            bool generated = type.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false);
            var resolver = new IRTypeResolver(buildType, typeContext, type, generated, !generated);
            var fields = new List<Tuple<string, Constructs.IRType>>();
            // Both public and non-public instance fields are visited, including the compiler's
            // backing fields of closure classes.
            foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                var irField = resolver.Invoke(field);
                // Fields for which the resolver returns None are left out of the struct rather
                // than failing the build.
                if (irField != null)
                    fields.Add(irField.Value);
            }
            var param = Constructs.IRStructOrUnionBuildingParam.Create(fields.ToArray(), null, null);
            return FSharpOption<Constructs.IRType>.Some(new Constructs.IRStructType(moduleContext.IRContext, param, null));
        }

        /// <summary>
        /// Applies a two-argument format to the name and IR type; FormatSink decides what the
        /// formatted string becomes as TResult.
        /// </summary>
        internal static TResult FormatNamedType<TResult>(string name, Constructs.IRType irType, Unit unit)
        {
            var fmt = PrintfModule.PrintFormatToStringThen<TResult, FSharpFunc<string, FSharpFunc<Constructs.IRType, TResult>>>(new FormatSink<TResult>(), new PrintfFormat<FSharpFunc<string, FSharpFunc<Constructs.IRType, TResult>>, Unit, string, TResult, Tuple<string, Constructs.IRType>>(Licensing.StringPool.ReadString(70505)));
            return FSharpFunc<string, Constructs.IRType>.InvokeFast<TResult>(new ConstrainedFormatApplier<TResult>(fmt), name, irType);
        }
        /// <summary>
        /// Prepends a pooled prefix and joins the five strings in order, so "a","b","c","d","e"
        /// gives the prefix followed by "abcde".
        /// </summary>
        internal static string ConcatFiveStrings(string first, string second, string third, string fourth, string fifth)
        {
            return string.Concat(string.Concat(string.Concat(string.Concat(Licensing.StringPool.ReadString(58677) + first, second), third), fourth), fifth);
        }
    }
}
