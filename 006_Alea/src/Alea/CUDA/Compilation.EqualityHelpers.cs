/*
 * Provides the hashing and equality routines for the CustomBuilder and CompileResult unions. It
 * also holds the step that turns a Template into a compiled IRModule, and the ContextId record
 * that labels each module. HashCustomBuilder and the two CustomBuilder equality routines dispatch
 * on the same Tag values and read the same two fields for each case: the builder object and the
 * reflection member or type it targets. That shared choice of fields is what keeps hash and
 * equality in step under one comparer. CompileTemplate runs a template's compute function against
 * an IRModuleBuildingContext and then snapshots the context's bitcode, options and warnings into
 * an IRModule carrying a ContextId. CudaBuilder exposes the template builder held by
 * CudaCompilationSetup.CompilationSetup.
 */
namespace Alea.CUDA
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.CompilerServices;
  using System.Diagnostics;
  using System.Diagnostics.Contracts;
  using Microsoft.FSharp.Core;
  
  [CompilationMapping(SourceConstructFlags.Module)]
  [AutoOpen]
  public static partial class Compilation
  {
    
    /// <summary>
    /// Nothing is cached here: each read goes back to CudaCompilationSetup.CompilationSetup, so the
    /// getter returns whatever TemplateBuilderInstance that setup holds at the moment of the call.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Compilation.TemplateBuilder CudaBuilder
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return CudaCompilationSetup.CompilationSetup.TemplateBuilderInstance;
      }
    }

    /// <summary>
    /// Hashes one CustomBuilder by its case. The running hash starts at the case's tag number, or 0
    /// in the default type-builder case. It then folds in the builder object and after that the
    /// target member or type, each hashed through comparer. Each fold has the form hash = C +
    /// (fieldHash + ((hash &lt;&lt; 6) + (hash &gt;&gt; 2))), where C is the fixed constant on each
    /// line. Because the seed is the tag, two cases whose fields hash alike usually still end on
    /// different values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int HashCustomBuilder(System.Collections.IEqualityComparer comparer, global::Alea.CUDA.Compilation.CustomBuilder builder, global::Microsoft.FSharp.Core.Unit unitVar)
    {
      int hash;
      // Tags 1 to 9 each select one named case; any other tag goes to the default branch, which
      // treats the value as a CustomTypeBuilder.
      switch (builder.Tag)
      {
        // Tag 1, constant builder: the seed is 1, and the fields are mixed in the order
        // constantBuilder then constantType.
        case 1:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder constantBuilder = (global::Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder) builder;
          hash = 1;
          // Worked example: with hash = 1, the shift part is (1 << 6) + (1 >> 2) = 64 + 0 = 64, so
          // the new hash is C + (h(constantBuilder) + 64). The next line feeds this new value into
          // the same step, so swapping the two fields would change the result.
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Builders.ICustomConstantBuilder>(comparer, constantBuilder.constantBuilder) + ((hash << 6) + (hash >> 2)));
          // Second fold, the same step applied to constantType. An int >> is an arithmetic shift,
          // so a negative running hash stays negative after >> 2. Sums beyond the int range wrap
          // under C#'s default unchecked arithmetic instead of throwing.
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<global::System.Type>(comparer, constantBuilder.constantType) + ((hash << 6) + (hash >> 2)));
          return hash;
        // Tag 2, call builder: the seed is 2, mixed with callBuilder and then callMethod. Equality
        // checks these same two fields, in the other order, which does not affect consistency.
        case 2:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder callBuilder = (global::Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder) builder;
          hash = 2;
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Builders.ICustomCallBuilder>(comparer, callBuilder.callBuilder) + ((hash << 6) + (hash >> 2)));
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Reflection.MethodInfo>(comparer, callBuilder.callMethod) + ((hash << 6) + (hash >> 2)));
          return hash;
        // Tag 3, field-get builder: the seed is 3, mixed with getBuilder and then the FieldInfo.
        case 3:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder fieldGetBuilder = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder) builder;
          hash = 3;
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Builders.ICustomFieldGetBuilder>(comparer, fieldGetBuilder.getBuilder) + ((hash << 6) + (hash >> 2)));
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Reflection.FieldInfo>(comparer, fieldGetBuilder.field) + ((hash << 6) + (hash >> 2)));
          return hash;
        // Tag 4, field-set builder: the seed is 4, mixed with setBuilder and then the FieldInfo.
        // The fields match tag 3, so the seed alone separates a getter and a setter for the same
        // field.
        case 4:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder fieldSetBuilder = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder) builder;
          hash = 4;
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Builders.ICustomFieldSetBuilder>(comparer, fieldSetBuilder.setBuilder) + ((hash << 6) + (hash >> 2)));
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Reflection.FieldInfo>(comparer, fieldSetBuilder.field) + ((hash << 6) + (hash >> 2)));
          return hash;
        // Tag 5, property-get builder: the seed is 5, mixed with getBuilder and then the
        // PropertyInfo.
        case 5:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder propertyGetBuilder = (global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder) builder;
          hash = 5;
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Builders.ICustomPropertyGetBuilder>(comparer, propertyGetBuilder.getBuilder) + ((hash << 6) + (hash >> 2)));
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Reflection.PropertyInfo>(comparer, propertyGetBuilder.property) + ((hash << 6) + (hash >> 2)));
          return hash;
        // Tag 6, property-set builder: the seed is 6, mixed with setBuilder and then the
        // PropertyInfo. As with tags 3 and 4, only the seed tells this apart from the getter on
        // the same property.
        case 6:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder propertySetBuilder = (global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder) builder;
          hash = 6;
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Builders.ICustomPropertySetBuilder>(comparer, propertySetBuilder.setBuilder) + ((hash << 6) + (hash >> 2)));
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Reflection.PropertyInfo>(comparer, propertySetBuilder.property) + ((hash << 6) + (hash >> 2)));
          return hash;
        // Tag 7, new-object builder: the seed is 7, mixed with the builder and then the
        // ConstructorInfo.
        case 7:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder newObjectBuilder = (global::Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder) builder;
          hash = 7;
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Builders.ICustomNewObjectBuilder>(comparer, newObjectBuilder.builder) + ((hash << 6) + (hash >> 2)));
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Reflection.ConstructorInfo>(comparer, newObjectBuilder.constructor) + ((hash << 6) + (hash >> 2)));
          return hash;
        // Tag 8, to-unmanaged marshaler: the seed is 8, mixed with marshalerBuilder and then the
        // marshalled Type.
        case 8:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler toUnmanagedMarshaler = (global::Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler) builder;
          hash = 8;
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Builders.ICustomToUnmanagedMarshaler>(comparer, toUnmanagedMarshaler.marshalerBuilder) + ((hash << 6) + (hash >> 2)));
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<global::System.Type>(comparer, toUnmanagedMarshaler.type) + ((hash << 6) + (hash >> 2)));
          return hash;
        // Tag 9, from-unmanaged marshaler: the seed is 9, mixed with the same two kinds of field
        // as tag 8, so the seed keeps the two directions apart for one Type.
        case 9:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler fromUnmanagedMarshaler = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler) builder;
          hash = 9;
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Builders.ICustomFromUnmanagedMarshaler>(comparer, fromUnmanagedMarshaler.marshalerBuilder) + ((hash << 6) + (hash >> 2)));
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<global::System.Type>(comparer, fromUnmanagedMarshaler.type) + ((hash << 6) + (hash >> 2)));
          return hash;
        // Tag 0 and any unlisted tag. The seed is 0, so the first shift part is (0 << 6) + (0 >>
        // 2) = 0, and the first fold reduces to C + h(builderImpl). The cast throws
        // InvalidCastException if builder is not actually a CustomTypeBuilder.
        default:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder typeBuilder = (global::Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder) builder;
          hash = 0;
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Builders.ICustomTypeBuilder>(comparer, typeBuilder.builderImpl) + ((hash << 6) + (hash >> 2)));
          hash = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<global::System.Type>(comparer, typeBuilder.targetType) + ((hash << 6) + (hash >> 2)));
          return hash;
      }
    }

    /// <summary>
    /// Compares two CustomBuilder values case by case, with every field comparison going through
    /// comparer. Only left.Tag is read, and right is cast to left's case. The caller must therefore
    /// already know both values share a tag; a right of another case makes the cast throw
    /// InvalidCastException. Each case checks the reflection member or type first and compares the
    /// builder objects only when that matches, returning false at the first mismatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool EqualCustomBuildersWithComparer(global::Alea.CUDA.Compilation.CustomBuilder left, global::Alea.CUDA.Compilation.CustomBuilder right, System.Collections.IEqualityComparer comparer, global::Microsoft.FSharp.Core.Unit unitVar)
    {
      switch (left.Tag)
      {
        // Tag 1: constantType decides first; the constantBuilder objects are compared only for
        // equal types.
        case 1:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder leftConstant = (global::Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder rightConstant = (global::Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Type>(comparer, leftConstant.constantType, rightConstant.constantType))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Builders.ICustomConstantBuilder>(comparer, leftConstant.constantBuilder, rightConstant.constantBuilder);
          }
          else
          {
            return false;
          }
        // Tag 2: the MethodInfo decides first, then the callBuilder objects.
        case 2:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder leftCall = (global::Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder rightCall = (global::Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Reflection.MethodInfo>(comparer, leftCall.callMethod, rightCall.callMethod))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Builders.ICustomCallBuilder>(comparer, leftCall.callBuilder, rightCall.callBuilder);
          }
          else
          {
            return false;
          }
        // Tag 3: the FieldInfo is checked before getBuilder.
        case 3:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder leftFieldGet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder rightFieldGet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Reflection.FieldInfo>(comparer, leftFieldGet.field, rightFieldGet.field))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Builders.ICustomFieldGetBuilder>(comparer, leftFieldGet.getBuilder, rightFieldGet.getBuilder);
          }
          else
          {
            return false;
          }
        // Tag 4: the same field-then-builder order, reading setBuilder.
        case 4:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder leftFieldSet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder rightFieldSet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Reflection.FieldInfo>(comparer, leftFieldSet.field, rightFieldSet.field))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Builders.ICustomFieldSetBuilder>(comparer, leftFieldSet.setBuilder, rightFieldSet.setBuilder);
          }
          else
          {
            return false;
          }
        // Tag 5: the PropertyInfo is checked before getBuilder.
        case 5:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder leftPropertyGet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder rightPropertyGet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Reflection.PropertyInfo>(comparer, leftPropertyGet.property, rightPropertyGet.property))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Builders.ICustomPropertyGetBuilder>(comparer, leftPropertyGet.getBuilder, rightPropertyGet.getBuilder);
          }
          else
          {
            return false;
          }
        // Tag 6: the PropertyInfo is checked before setBuilder.
        case 6:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder leftPropertySet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder rightPropertySet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Reflection.PropertyInfo>(comparer, leftPropertySet.property, rightPropertySet.property))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Builders.ICustomPropertySetBuilder>(comparer, leftPropertySet.setBuilder, rightPropertySet.setBuilder);
          }
          else
          {
            return false;
          }
        // Tag 7: the ConstructorInfo is checked before the builder object.
        case 7:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder leftNewObject = (global::Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder rightNewObject = (global::Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Reflection.ConstructorInfo>(comparer, leftNewObject.constructor, rightNewObject.constructor))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Builders.ICustomNewObjectBuilder>(comparer, leftNewObject.builder, rightNewObject.builder);
          }
          else
          {
            return false;
          }
        // Tag 8: the marshalled Type is checked before marshalerBuilder.
        case 8:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler leftToUnmanaged = (global::Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler rightToUnmanaged = (global::Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Type>(comparer, leftToUnmanaged.type, rightToUnmanaged.type))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Builders.ICustomToUnmanagedMarshaler>(comparer, leftToUnmanaged.marshalerBuilder, rightToUnmanaged.marshalerBuilder);
          }
          else
          {
            return false;
          }
        // Tag 9: the same Type-then-marshalerBuilder order as tag 8.
        case 9:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler leftFromUnmanaged = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler rightFromUnmanaged = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Type>(comparer, leftFromUnmanaged.type, rightFromUnmanaged.type))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Builders.ICustomFromUnmanagedMarshaler>(comparer, leftFromUnmanaged.marshalerBuilder, rightFromUnmanaged.marshalerBuilder);
          }
          else
          {
            return false;
          }
        // Default, tag 0 or any unlisted tag: targetType is checked before builderImpl, and both
        // casts assume CustomTypeBuilder.
        default:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder leftType = (global::Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder rightType = (global::Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Type>(comparer, leftType.targetType, rightType.targetType))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Builders.ICustomTypeBuilder>(comparer, leftType.builderImpl, rightType.builderImpl);
          }
          else
          {
            return false;
          }
      }
    }

    /// <summary>
    /// Performs the same case-by-case comparison as EqualCustomBuildersWithComparer, with the same
    /// rule that right must share left's tag or the cast throws. It takes no comparer. Instead it
    /// uses the F# library's ER form of generic equality, the equivalence-relation variant.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool EqualCustomBuildersDefault(global::Alea.CUDA.Compilation.CustomBuilder left, global::Alea.CUDA.Compilation.CustomBuilder right, global::Microsoft.FSharp.Core.Unit unitVar)
    {
      switch (left.Tag)
      {
        // Tag 1: the type comes first, and the builders are compared only when the types are
        // equal.
        case 1:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder leftConstant = (global::Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder rightConstant = (global::Alea.CUDA.Compilation.CustomBuilder.CustomConstantBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::System.Type>(leftConstant.constantType, rightConstant.constantType))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Builders.ICustomConstantBuilder>(leftConstant.constantBuilder, rightConstant.constantBuilder);
          }
          else
          {
            return false;
          }
        // Tag 2: the method comes first, then callBuilder.
        case 2:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder leftCall = (global::Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder rightCall = (global::Alea.CUDA.Compilation.CustomBuilder.CustomCallBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::System.Reflection.MethodInfo>(leftCall.callMethod, rightCall.callMethod))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Builders.ICustomCallBuilder>(leftCall.callBuilder, rightCall.callBuilder);
          }
          else
          {
            return false;
          }
        // Tag 3: the field comes first, then getBuilder.
        case 3:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder leftFieldGet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder rightFieldGet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldGetBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::System.Reflection.FieldInfo>(leftFieldGet.field, rightFieldGet.field))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Builders.ICustomFieldGetBuilder>(leftFieldGet.getBuilder, rightFieldGet.getBuilder);
          }
          else
          {
            return false;
          }
        // Tag 4: the field comes first, then setBuilder.
        case 4:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder leftFieldSet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder rightFieldSet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFieldSetBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::System.Reflection.FieldInfo>(leftFieldSet.field, rightFieldSet.field))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Builders.ICustomFieldSetBuilder>(leftFieldSet.setBuilder, rightFieldSet.setBuilder);
          }
          else
          {
            return false;
          }
        // Tag 5: the property comes first, then getBuilder.
        case 5:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder leftPropertyGet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder rightPropertyGet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertyGetBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::System.Reflection.PropertyInfo>(leftPropertyGet.property, rightPropertyGet.property))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Builders.ICustomPropertyGetBuilder>(leftPropertyGet.getBuilder, rightPropertyGet.getBuilder);
          }
          else
          {
            return false;
          }
        // Tag 6: the property comes first, then setBuilder.
        case 6:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder leftPropertySet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder rightPropertySet = (global::Alea.CUDA.Compilation.CustomBuilder.CustomPropertySetBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::System.Reflection.PropertyInfo>(leftPropertySet.property, rightPropertySet.property))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Builders.ICustomPropertySetBuilder>(leftPropertySet.setBuilder, rightPropertySet.setBuilder);
          }
          else
          {
            return false;
          }
        // Tag 7: the constructor comes first, then the builder object.
        case 7:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder leftNewObject = (global::Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder rightNewObject = (global::Alea.CUDA.Compilation.CustomBuilder.CustomNewObjectBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::System.Reflection.ConstructorInfo>(leftNewObject.constructor, rightNewObject.constructor))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Builders.ICustomNewObjectBuilder>(leftNewObject.builder, rightNewObject.builder);
          }
          else
          {
            return false;
          }
        // Tag 8: the Type comes first, then marshalerBuilder.
        case 8:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler leftToUnmanaged = (global::Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler rightToUnmanaged = (global::Alea.CUDA.Compilation.CustomBuilder.CustomToUnmanagedMarshaler) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::System.Type>(leftToUnmanaged.type, rightToUnmanaged.type))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Builders.ICustomToUnmanagedMarshaler>(leftToUnmanaged.marshalerBuilder, rightToUnmanaged.marshalerBuilder);
          }
          else
          {
            return false;
          }
        // Tag 9: the Type comes first, then marshalerBuilder.
        case 9:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler leftFromUnmanaged = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler rightFromUnmanaged = (global::Alea.CUDA.Compilation.CustomBuilder.CustomFromUnmanagedMarshaler) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::System.Type>(leftFromUnmanaged.type, rightFromUnmanaged.type))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Builders.ICustomFromUnmanagedMarshaler>(leftFromUnmanaged.marshalerBuilder, rightFromUnmanaged.marshalerBuilder);
          }
          else
          {
            return false;
          }
        // Default: targetType comes first, then builderImpl. A right that is not a
        // CustomTypeBuilder throws at its cast.
        default:
          global::Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder leftType = (global::Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder) left;
          global::Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder rightType = (global::Alea.CUDA.Compilation.CustomBuilder.CustomTypeBuilder) right;
          if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::System.Type>(leftType.targetType, rightType.targetType))
          {
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Builders.ICustomTypeBuilder>(leftType.builderImpl, rightType.builderImpl);
          }
          else
          {
            return false;
          }
      }
    }

    /// <summary>
    /// Compares a CompileResult&lt;T&gt; with an arbitrary object under comparer. A mismatched case
    /// returns false before any field is read. For Success it compares the IR module and then the
    /// warnings; for Failure it compares the location, then the error, then the cause. Each path
    /// stops at the first mismatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool EqualCompileResults<T>(global::Alea.CUDA.Compilation.CompileResult<T> @this, object obj, System.Collections.IEqualityComparer comparer, global::Microsoft.FSharp.Core.Unit unitVar)
    {
      // The as cast gives null both for a null obj and for any other type, including a
      // CompileResult of a different T, so each of these returns false.
      global::Alea.CUDA.Compilation.CompileResult<T> other = obj as global::Alea.CUDA.Compilation.CompileResult<T>;
      if (other == null)
      {
        return false;
      }
      // Only Failure is marked as 1; every other value is marked as 0. The code below therefore
      // splits the union into Failure and not-Failure, and a not-Failure value takes the Success
      // path.
      int thisTag = @this is global::Alea.CUDA.Compilation.CompileResult<T>.Failure ? 1 : 0;
      int otherTag = other is global::Alea.CUDA.Compilation.CompileResult<T>.Failure ? 1 : 0;
      if (thisTag != otherTag)
      {
        return false;
      }
      if (@this is global::Alea.CUDA.Compilation.CompileResult<T>.Success)
      {
        global::Alea.CUDA.Compilation.CompileResult<T>.Success thisSuccess = (global::Alea.CUDA.Compilation.CompileResult<T>.Success) @this;
        global::Alea.CUDA.Compilation.CompileResult<T>.Success otherSuccess = (global::Alea.CUDA.Compilation.CompileResult<T>.Success) other;
        // IRModule<T> is compared through generic equality with comparer, and the warnings are
        // compared only when the modules match.
        if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::Alea.CUDA.Compilation.IRModule<T>>(comparer, thisSuccess.IrModule, otherSuccess.IrModule))
        {
          // F# generic equality compares arrays element by element. Two warning arrays match only
          // if they have the same length and pairwise equal (location, warning) tuples in the same
          // order.
          return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Tuple<Common.SourceLocation, Common.CompileWarning>[]>(comparer, thisSuccess.Warnings2, otherSuccess.Warnings2);
        }
        else
        {
          return false;
        }
      }
      // Both sides are Failure here: the markers matched and this side was not Success.
      global::Alea.CUDA.Compilation.CompileResult<T>.Failure thisFailure = (global::Alea.CUDA.Compilation.CompileResult<T>.Failure) @this;
      global::Alea.CUDA.Compilation.CompileResult<T>.Failure otherFailure = (global::Alea.CUDA.Compilation.CompileResult<T>.Failure) other;
      Common.SourceLocation thisLocation = thisFailure.Location;
      Common.SourceLocation otherLocation = otherFailure.Location;
      // SourceLocation and CompileError are compared with their own comparer-taking Equals,
      // location first. A different location returns false without looking at the error.
      if (thisLocation.Equals(otherLocation, comparer))
      {
        Common.CompileError thisError = thisFailure.Error2;
        Common.CompileError otherError = otherFailure.Error2;
        if (thisError.Equals(otherError, comparer))
        {
          // System.Exception is not structurally equatable, so generic equality falls back to its
          // Equals. Unless an exception type overrides Equals, two causes match only when they are
          // the same object or both are null.
          return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::System.Exception>(comparer, thisFailure.Cause, otherFailure.Cause);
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

    /// <summary>
    /// Builds a compiled module from a template. It invokes template.compute on context, and only
    /// after that call reads the context's bitcode, compile options and warnings. The module
    /// therefore carries whatever compute left in the context. This method always returns Success;
    /// an exception from compute is not caught here and reaches the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static global::Alea.CUDA.Compilation.CompileResult<T> CompileTemplate<T>(global::Alea.CUDA.Compilation.Template<T> template, Contexts.IRModuleBuildingContext context, global::Microsoft.FSharp.Core.Unit unitVar)
    {
      Common.CompileOptions options = context.CompileOptions;
      // This call must come before the reads below so that they see any changes compute made to
      // the context.
      T value = template.compute.Invoke(context);
      byte[] bitcode = context.Bitcode;
      options = context.CompileOptions;
      // ToArray copies the warnings into a new array, so warnings added to the context afterwards
      // do not appear in this result.
      global::System.Tuple<Common.SourceLocation, Common.CompileWarning>[] warnings = context.CompileWarnings.ToArray();
      // Wraps the next number from the IdGenerator instance in a ContextId, which becomes the id
      // of the module.
      global::Alea.CUDA.Compilation.ContextId objectId = new global::Alea.CUDA.Compilation.ContextId(IdSource.IdGenerator.GetInstance().NextId());
      // The Success case pairs the IRModule, built from the id, options, bitcode and computed
      // value, with the warning snapshot.
      return global::Alea.CUDA.Compilation.CompileResult<T>.NewSuccess(new global::Alea.CUDA.Compilation.IRModule<T>(objectId, options, bitcode, value), warnings);
    }

    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType | SourceConstructFlags.NonPublicRepresentation)]
    internal sealed partial class ContextId : global::System.Collections.IStructuralEquatable, global::System.IEquatable<global::Alea.CUDA.Compilation.ContextId>, global::System.IComparable<global::Alea.CUDA.Compilation.ContextId>, global::System.Collections.IStructuralComparable, global::System.IComparable
    {

      /// <summary>
      /// The only stored state of the record. It is hidden from debugger views, so Value is what
      /// the debugger shows instead.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal int Key;

      /// <summary>
      /// Exposes Key as the record's field 0 for F# mapping. Value and workerId return the same
      /// number.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Field, 0)]
      internal int Value
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
          return Key;
        }
      }

      /// <summary>
      /// Stores key unchanged: no range check is made, so zero and negative numbers are kept as
      /// given.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal ContextId(int key)
      {
        Key = key;
      }

      /// <summary>
      /// The record's one field, under the name Worker.LoadProgram reads it by; it compares the
      /// value with the number of registered worker threads.
      /// </summary>
      internal int workerId
      {
        // Returns the same Key that Value returns, so the two names always agree.
        get { return Key; }
      }
    }
  }
}
