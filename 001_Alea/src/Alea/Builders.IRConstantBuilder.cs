/*
 * Turns CLR object values into IR constant values for a requested IR type, and provides a
 * singleton call builder. BuildValue checks that the builder is activated, then tries an ordered
 * list of fallback builders and keeps the first result; if none succeeds, it fails with a
 * formatted message. TryBuildConstant chooses its path from the value's runtime type. Enums become
 * sized integer constants, one-dimensional arrays become array values whose elements are built
 * through the callback p, and simple value types become struct values field by field. Any other
 * value is wrapped as an IRValue that carries the object itself. IRCallBuilder checks an init
 * state before it delegates each call.
 */
using System;
using System.Reflection;
using System.Threading;

using Alea.IL;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
  public static partial class Builders
  {
    public sealed partial class IRConstantBuilder :
        OverloadableBuilder<Type, ICustomConstantBuilder>
    {
      /// <summary>
      /// Returns null (F# None) when the value's kind does not fit ty, so the caller can try
      /// another builder. p builds nested element and field values from an IR type and an object.
      /// </summary>
      [CompilationArgumentCounts(new[] { 1, 1, 1, 1 })]
      internal FSharpOption<Constructs.IRValue> TryBuildConstant(
          FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> p,
          IRModuleBuildingContext c, Constructs.IRType ty, object v)
      {
        // All dispatch below depends on the type this returns for v, which may differ from the
        // declared type of ty.
        var t = this.GetObjectType(v);
        if (t.IsEnum) {
          // An enum is accepted only when the target is an IR integer type. Its bit width and
          // signedness pick the unboxing cast. For example, an int-backed enum with a 32-bit
          // signed target unboxes as (int)v and becomes an int constant.
          if (ty.TryInteger != null) {
            int bits = ty.Integer.Bits;
            bool flag = ty.Integer.Signed;
            switch (bits) {
              case 8: {
                  // Unboxing needs the enum's underlying type to match the chosen width and sign;
                  // otherwise the cast throws InvalidCastException instead of returning None.
                  if (flag)
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(c, (sbyte)v));
                  else
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(c, (byte)v));
                }
              case 16: {
                  if (flag)
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(c, (short)v));
                  else
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(c, (ushort)v));
                }
              case 32: {
                  if (flag)
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(c, (int)v));
                  else
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(c, (uint)v));
                }
              case 64: {
                  if (flag)
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(c, (long)v));
                  else
                    return FSharpOption<Constructs.IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildConstant(c, (ulong)v));
                }
              // Any width other than 8, 16, 32 or 64 bits gives None.
              default:
                return null;
            }
          } else {
            // An enum with a non-integer target type gives None.
            return null;
          }
        } else if (t.IsArray) {
          var array = (Array)v;
          // Only rank-1 arrays take the two array branches. Multi-dimensional arrays, or arrays
          // with another target type, go to the formatted failure below.
          if (ty.TryArray != null && array.Rank == 1) {
            // A fixed-length IR array must match exactly; a 4-element CLR array against an IR
            // array of length 5 throws here and does not fall back.
            if (array.Length != ty.Array.Length)
              throw new Exception(Licensing.StringPool.ReadString(73174));

            var elementType = ty.Array.ElementType;
            // Elements are built in index order 0..Length-1 by calling p with the IR element type,
            // so nested arrays or structs recurse through the same machinery.
            var fieldValues = ListModule.Initialize(
                array.Length,
                FSharpFunc<int, Constructs.IRValue>.FromConverter(
                    index => FSharpFunc<Constructs.IRType, object>.InvokeFast(p, elementType, array.GetValue(index))));
            var value = IRCommonInstructionBuilder.Instance.BuildArrayValue(
                c, ty, fieldValues);
            // The source CLR array is kept on the built value, so later steps can reach the
            // original object.
            value.Properties3.TryObject = FSharpOption<object>.Some(v);
            return FSharpOption<Constructs.IRValue>.Some(value);
          } else if (ty.TryCLRObject != null && array.Rank == 1) {
            // For a CLR-object target, the IR array type comes from the CLR element type and this
            // array's length. It gets a reference hint in the generic address space, and its
            // qualifier flags come from embedded data.
            var elementType = t.GetElementType();
            var irElementType = IRTypeBuilder.Instance.Build(c, elementType);
            var irVectorType = Constructs.IRArrayType.Create(
                    c.IRContext,
                    irElementType,
                    array.Length,
                    FSharpOption<Constructs.IRRefTypeHint>.Some(
                        new Constructs.IRRefTypeHint(
                            new TypeQualifier(
                                Licensing.EmbeddedData.ReadInt32(116307) != 0,
                                Licensing.EmbeddedData.ReadInt32(116311) != 0),
                            AddressSpace.Generic)));
            var fieldValues = ListModule.Initialize(
                array.Length,
                FSharpFunc<int, Constructs.IRValue>.FromConverter(
                    index => FSharpFunc<Constructs.IRType, object>.InvokeFast(p, irElementType, array.GetValue(index))));
            var value = IRCommonInstructionBuilder.Instance.BuildArrayValue(
                c, irVectorType, fieldValues);
            value.Properties3.TryObject = FSharpOption<object>.Some(v);
            return FSharpOption<Constructs.IRValue>.Some(value);
          } else {
            // Builds a curried formatter over (IR type, value, runtime type). FailureFormatter
            // receives the formatted text, and its result is what this branch returns.
            FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>>> initializer =
                PrintfModule.PrintFormatToStringThen<
                    FSharpOption<Constructs.IRValue>,
                    FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>>>>(
                        new FailureFormatter(),
                        new PrintfFormat<
                                FSharpFunc<Constructs.IRType, FSharpFunc<object, FSharpFunc<Type, FSharpOption<Constructs.IRValue>>>>,
                                Unit,
                                string,
                                FSharpOption<Constructs.IRValue>,
                                Tuple<Constructs.IRType, object, Type>
                            >(Licensing.StringPool.ReadString(73269))
                        );
            // Applies the formatter to ty, v and t in that order, matching the three curried
            // parameters of the format.
            return FSharpFunc<Constructs.IRType, object>.InvokeFast<Type, FSharpOption<Constructs.IRValue>>(
                new ConstantBuilderStep1(initializer), ty, v, t);
          }
        } else if (Licensing.PlatformInterop.ReflectionUtil.IsSimpleValueType(t)) {
          // A simple value type is accepted only for an IR struct target; any other target gives
          // None.
          if (ty.TryStruct != null) {
            var infos = ty.Struct.FieldInfos;
            // StructFieldReader reads each field of v named by the IR struct's field infos and
            // builds it through p. The field values keep the order of FieldInfos.
            var fieldValues = SeqModule.ToList(SeqModule.Map<Constructs.IRStructFieldInfo, Constructs.IRValue>(
                new StructFieldReader(p, v, t), infos));
            var value = IRCommonInstructionBuilder.Instance.BuildStructValue(c, ty, fieldValues);
            value.Properties3.TryObject = FSharpOption<object>.Some(v);
            return FSharpOption<Constructs.IRValue>.Some(value);
          } else {
            return null;
          }
        } else {
          // Fallback for reference objects: the value is wrapped with the requested type
          // unchanged, and its expression, extra and tag slots are copied from the default
          // properties.
          var defaults = Constructs.IRValueProperties.Default;
          return FSharpOption<Constructs.IRValue>.Some(
              new Constructs.IRValue(
                  ty,
                  new Constructs.IRValueProperties(
                      FSharpOption<object>.Some(v),
                      defaults.ExprSlot,
                      defaults.ExtraSlot,
                      defaults.AutoTagFlag)));
        }
      }

      /// <summary>
      /// TryPick returns the first builder that produces Some, so this list order sets priority.
      /// Moving a builder earlier lets it take values that a later one would otherwise handle.
      /// </summary>
      internal FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>> GetFallbackBuilders<TType, TValue>()
        where TType : Constructs.IRType
      {
        return FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>.Cons(
            new ContextClosureFactory<TType, TValue>(this),
            FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>.Cons(
                new PrimitiveConstantBuilder<TType, TValue>(this),
                FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>.Cons(
                    new ArrayConstantBuilder<TType, TValue>(this),
                    FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>.Cons(
                        new ConstantBuilderInvoker2<TType, TValue>(this),
                        FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>.Cons(
                            new ClrObjectConstantBuilder<TType, TValue>(this),
                            FSharpList<FSharpFunc<FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<TType, FSharpFunc<TValue, FSharpOption<Constructs.IRValue>>>>>>.Empty)))));
      }

      /// <summary>
      /// Generic in T2 so it can stand in for any return type at the call site. It formats the
      /// value and its runtime type into the message passed to ThrowingClosure.
      /// </summary>
      [CompilationArgumentCounts(new[] { 1, 1, 1 })]
      internal T2 FailUnsupportedType<T2>(IRModuleBuildingContext c, Constructs.IRType ty, object v)
      {
        var t = v.GetType();
        var initializer = PrintfModule.PrintFormatToStringThen<
            T2, FSharpFunc<object, FSharpFunc<Type, T2>>>(
                new ThrowingClosure<T2>(),
                new PrintfFormat<
                        FSharpFunc<object, FSharpFunc<Type, T2>>,
                        Unit,
                        string,
                        T2,
                        Tuple<object, Type>
                    >(Licensing.StringPool.ReadString(73350)));
        // Applies the two-argument formatter to v and then t.
        return FSharpFunc<object, Type>.InvokeFast<T2>(new ObjectToTypeClosure<T2>(initializer), v, t);
      }

      [CompilationArgumentCounts(new[] { 1, 1, 1 })]
      internal Constructs.IRValue BuildValue(IRModuleBuildingContext c, Constructs.IRType ty, object v)
      {
        // The value passed on is v. Anything equal to null under F# generic equality is passed on
        // as null.
        object value = !LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(v, null) ? v : null;
        // Activation is checked before any builder runs, so an unactivated builder fails before it
        // does any work.
        LanguagePrimitives.IntrinsicFunctions.CheckThis(this.@this.contents).CheckActivation();
        // This callback captures the builder and context, and each fallback builder uses it to
        // build nested element and field values.
        FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> build = new ConstantValueClosure(this, c);
        var result = ListModule.TryPick(
            new BuilderPickFunction(c, ty, value, build),
            this.GetFallbackBuilders<Constructs.IRType, object>());
        // If no builder returns a value, the call throws through FailUnsupportedType rather than
        // returning null.
        if (result == null)
          return this.FailUnsupportedType<Constructs.IRValue>(c, ty, value);
        return result.Value;
      }
    }

    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Sealed]
    [Serializable]
    public sealed partial class IRCallBuilder :
        OverloadableBuilder<MethodInfo, ICustomCallBuilder>
    {
      /// <summary>
      /// Self reference created in the constructor, so the instance can reach itself through an F#
      /// ref cell.
      /// </summary>
      internal FSharpRef<IRCallBuilder> @this = null;

      internal IRCallBuilder()
      {
          this.@this = new FSharpRef<IRCallBuilder>(this);
      }

      /// <summary>
      /// Instance reads this lazy value, but only after staticInitState passes its gate.
      /// </summary>
      internal static Lazy<IRCallBuilder> lazyInstance = null;
      internal static int staticInitState;

      static IRCallBuilder()
      {
        // Sets the bootstrap version from embedded data during type initialization; the second
        // read is discarded.
        Licensing.BuilderBootstrap.Version = Licensing.EmbeddedData.ReadInt32(116543);
        var _ = Licensing.BuilderBootstrap.Version;
      }

      public static IRCallBuilder Instance
      {
        get
        {
          // If static initialization has not reached the required state, the F# runtime reports a
          // static-init failure instead of returning an instance.
          if (Volatile.Read(ref staticInitState) < Licensing.EmbeddedData.ReadInt32(116323))
            LanguagePrimitives.IntrinsicFunctions.FailStaticInit();

          return IRCallBuilder.lazyInstance.Value;
        }
      }

      /// <summary>
      /// Per-instance init gate checked by Build and TryBuild before they delegate.
      /// </summary>
      internal int initState;
      /// <summary>
      /// Builds a call from the optional target object, the method and the argument values. It
      /// delegates to BuildCall2 once the init check passes.
      /// </summary>
      public Constructs.IRValue Build(FSharpFunc<FSharpExpr, Constructs.IRValue> a, IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo info, FSharpList<Constructs.IRValue> irParams)
      {
        if (Volatile.Read(ref initState) < Licensing.EmbeddedData.ReadInt32(116327))
          LanguagePrimitives.IntrinsicFunctions.FailInit();

        return this.BuildCall2(a, ctx, irObject, info, irParams);
      }

      /// <summary>
      /// Option-returning counterpart of Build: it delegates to TryBuildCall, and its result may be
      /// None.
      /// </summary>
      public FSharpOption<Constructs.IRValue> TryBuild(FSharpFunc<FSharpExpr, Constructs.IRValue> a, IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo info, FSharpList<Constructs.IRValue> irParams)
      {
        if (Volatile.Read(ref initState) < Licensing.EmbeddedData.ReadInt32(116331))
          LanguagePrimitives.IntrinsicFunctions.FailInit();

        return this.TryBuildCall(a, ctx, irObject, info, irParams);
      }
    }
  }
}
