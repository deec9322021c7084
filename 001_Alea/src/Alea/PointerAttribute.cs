/*
 * Lowers a generic pointer type and its members into IR and marshals it back from unmanaged
 * memory. The type builder turns one generic argument of the pointer type into an IR pointer type
 * in the generic address space. The object, property and call builders first recover the raw
 * pointer with DetectPointerValue, except construction, which casts an integer address with
 * int-to-pointer. They then emit GEPs, loads, stores, references or pointer-to-int casts, and
 * return None for any shape they do not handle. PointerDiffAttribute subtracts two pointers as
 * 64-bit integers.
 */
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Reflection;

namespace Alea
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    internal partial class PointerAttribute : Attribute, Builders.ICustomOfUnmanagedMarshaler, Builders.ICustomPropertySetBuilder, Builders.ICustomPropertyGetBuilder, Builders.ICustomCallBuilder, Builders.ICustomNewObjectBuilder, Builders.ICustomTypeBuilder
    {
        /// <summary>
        /// Selects which of two embedded flag pairs builds the pointer's TypeQualifier in the type
        /// builder.
        /// </summary>
        internal bool isVolatile;

        FSharpOption<Constructs.IRType> Builders.ICustomTypeBuilder.Build(IRModuleBuildingContext context, IRTypeBuilderContext typeContext, Type type)
        {
            // Pointer width comes from the compile options rather than the host process.
            AddressSize addressSize = context.CompileOptions.goh;
            // The pointee is the generic argument at an index read from embedded data.
            Type elementType = type.GetGenericArguments()[EmbeddedData.ReadInt32(8280)];
            // The pointee goes through the general type builder, so it gets the same lowering as
            // any other type.
            Constructs.IRType irElementType = Builders.IRTypeBuilder.Instance.Build(context, elementType);
            TypeQualifier qualifier;
            // Both branches build the qualifier from embedded flags; only the slots read differ
            // with isVolatile.
            if (isVolatile)
            {
                qualifier = new TypeQualifier(EmbeddedData.ReadInt32(8284) != 0, EmbeddedData.ReadInt32(8288) != 0);
            }
            else
            {
                qualifier = new TypeQualifier(EmbeddedData.ReadInt32(8292) != 0, EmbeddedData.ReadInt32(8296) != 0);
            }
            // The address space is fixed to Generic for every pointer this builder creates.
            AddressSpace addressSpace = AddressSpace.Generic;
            return FSharpOption<Constructs.IRType>.Some(Constructs.IRPointerType.Create(context.IRContext, addressSize, irElementType, qualifier, FSharpOption<AddressSpace>.Some(addressSpace), null));
        }

        /// <summary>
        /// Only a one-argument constructor is lowered; its argument is an integer address turned
        /// into the pointer type with int-to-pointer, and any other arity yields None.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomNewObjectBuilder.Build(IRModuleBuildingContext context, Constructs.IRType irType, ConstructorInfo constructor, FSharpList<Constructs.IRValue> args)
        {
            if (args.Length == 1)
            {
                Constructs.IRValue address = args.Head;
                return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildIntToPtr(context, address, irType));
            }
            return FSharpOption<Constructs.IRValue>.None;
        }

        /// <summary>
        /// Handles two property names on an instance, an indexer and an address read, and yields
        /// None for static access or any other property.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertyGetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, PropertyInfo property, FSharpList<Constructs.IRValue> args)
        {
            if (instance != null)
            {
                // The reflected type tells DetectPointerValue how to get the raw pointer out of
                // the instance value.
                Constructs.IRValue pointer = Builders.IRCommonInstructionBuilder.Instance.DetectPointerValue(context, instance.Value, property.ReflectedType);
                string name = property.Name;
                // The indexer needs exactly one index, and the GEP offsets by index times element
                // size: index 3 over 4-byte elements moves the address 12 bytes.
                if (string.Equals(name, StringPool.ReadString(6872)))
                {
                    if (args.Length == 1)
                    {
                        Constructs.IRValue index = args.Head;
                        Constructs.IRValue elementPointer = Builders.IRCommonInstructionBuilder.Instance.BuildGEP(context, pointer, FSharpList<Constructs.IRValue>.Cons(index, FSharpList<Constructs.IRValue>.Empty));
                        // Returns a reference to the element instead of its loaded value.
                        return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildReference(context, elementPointer, null));
                    }
                    return FSharpOption<Constructs.IRValue>.None;
                }
                // The address read takes no arguments and casts the pointer to an integer of the
                // property's own declared type, so the width follows that type.
                if (string.Equals(name, StringPool.ReadString(6881)) && args.IsEmpty)
                {
                    Constructs.IRType intType = Builders.IRTypeBuilder.Instance.Build(context, property.PropertyType);
                    return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildPtrToInt(context, pointer, intType));
                }
                return FSharpOption<Constructs.IRValue>.None;
            }
            return FSharpOption<Constructs.IRValue>.None;
        }

        /// <summary>
        /// The element methods lower like the indexer: Get and Set load and store through the
        /// element's address, Ptr returns that address and Ref a reference to it; any other call
        /// returns None.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
        {
            // Static calls, and calls with no index argument, are left unhandled.
            if (instance == null || args.IsEmpty) return FSharpOption<Constructs.IRValue>.None;
            Constructs.IRValue pointer = Builders.IRCommonInstructionBuilder.Instance.DetectPointerValue(context, instance.Value, method.ReflectedType);
            // The first argument is always the single GEP index, for every method name below.
            FSharpList<Constructs.IRValue> index = FSharpList<Constructs.IRValue>.Cons(args.Head, FSharpList<Constructs.IRValue>.Empty);
            switch (method.Name)
            {
                case "Get":
                case "LongGet":
                    return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildLoad(context, Builders.IRCommonInstructionBuilder.Instance.BuildGEP(context, pointer, index)));
                case "Set":
                case "LongSet":
                    // Set needs exactly the index and the value; args.Tail.Head is the value to
                    // store.
                    if (args.Length != 2) return FSharpOption<Constructs.IRValue>.None;
                    return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStore(context, Builders.IRCommonInstructionBuilder.Instance.BuildGEP(context, pointer, index), args.Tail.Head, null));
                case "Ptr":
                case "LongPtr":
                    return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildGEP(context, pointer, index));
                case "Ref":
                case "LongRef":
                    return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildReference(context, Builders.IRCommonInstructionBuilder.Instance.BuildGEP(context, pointer, index), null));
                default:
                    return FSharpOption<Constructs.IRValue>.None;
            }
        }

        /// <summary>
        /// Mirrors the getter's indexer: the same property name, exactly one index and the same
        /// GEP, but it stores the value instead of returning a reference.
        /// </summary>
        FSharpOption<Constructs.IRValue> Builders.ICustomPropertySetBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, PropertyInfo property, FSharpList<Constructs.IRValue> args, Constructs.IRValue value)
        {
            if (instance != null)
            {
                Constructs.IRValue pointer = Builders.IRCommonInstructionBuilder.Instance.DetectPointerValue(context, instance.Value, property.ReflectedType);
                string name = property.Name;
                if (string.Equals(name, StringPool.ReadString(6872)) && args.Length == 1)
                {
                    Constructs.IRValue index = args.Head;
                    Constructs.IRValue elementPointer = Builders.IRCommonInstructionBuilder.Instance.BuildGEP(context, pointer, FSharpList<Constructs.IRValue>.Cons(index, FSharpList<Constructs.IRValue>.Empty));
                    return FSharpOption<Constructs.IRValue>.Some(Builders.IRCommonInstructionBuilder.Instance.BuildStore(context, elementPointer, value, null));
                }
                return FSharpOption<Constructs.IRValue>.None;
            }
            return FSharpOption<Constructs.IRValue>.None;
        }

        /// <summary>
        /// The unmanaged slot holds the pointer itself, so one pointer-sized read gives the address
        /// for the managed object.
        /// </summary>
        FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, Constructs.IRType irType, Type type, IntPtr address)
        {
            IntPtr handle = System.Runtime.InteropServices.Marshal.ReadIntPtr(address);
            // The managed object is rebuilt through the type's constructor taking a single IntPtr.
            ConstructorInfo constructor = type.GetConstructor(new Type[] { typeof(IntPtr) });
            return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.NewMarshaledNewObject(constructor.Invoke(new object[] { handle })));
        }
    }

    /// <summary>
    /// Compiles the subtraction of two pointers: their distance in bytes, as a long.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    internal class PointerDiffAttribute : Attribute, Builders.ICustomCallBuilder
    {
        FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext context, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
        {
            // Only static calls with exactly two pointer arguments are lowered.
            if (instance != null || args.Length != 2) return FSharpOption<Constructs.IRValue>.None;
            Constructs.IRType longType = Builders.IRTypeBuilder.Instance.Build(context, typeof(long));
            // Both pointers become 64-bit integers first, so the result is a byte distance: 4112
            // minus 4096 gives 16, not an element count.
            Constructs.IRValue lhs = Builders.IRCommonInstructionBuilder.Instance.BuildPtrToInt(context, args.Head, longType);
            Constructs.IRValue rhs = Builders.IRCommonInstructionBuilder.Instance.BuildPtrToInt(context, args.Tail.Head, longType);
            // The subtraction is emitted directly through LLVM with an empty value name and typed
            // as long.
            return FSharpOption<Constructs.IRValue>.Some(new Constructs.IRValue(LLVMInterop.BuildSub.Value.Invoke(context.IRBuilder.LLVM, lhs.LLVM, rhs.LLVM, ""), longType));
        }
    }
}
