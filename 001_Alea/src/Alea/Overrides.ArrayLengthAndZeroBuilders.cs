/*
 * Provides pieces used when calls are turned into IR values. GetStaticArrayLongLength picks a
 * length routine from an array's rank and the requested dimension. The FailWith classes are F#
 * function objects that raise an exception carrying a message. The TranslateExpr classes hold a
 * building context for translating quotation expressions later. The custom call builders return an
 * IR value in an option, or null, which the F# library treats as None, when a call does not fit
 * their shape.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
  public static partial class Overrides
  {
    public static partial class CustomCallBuilders
    {
      public static partial class ArrayPropertyHelper
      {
        /// <summary>
        /// The array is ignored. A pooled format string is rendered with a pooled argument, and
        /// FailWithFunc3 receives the text and raises an exception, so this never returns normally;
        /// T only satisfies the printf continuation's type.
        /// </summary>
        public static T _GetStaticArray2DLongLength1<T>(Array array)
        {
          return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>((FSharpFunc<string, T>) (new FailWithFunc3<T>()), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(StringPool.Get(6486))).Invoke(StringPool.Get(53669));
        }


        [global::Microsoft.FSharp.Core.ReflectedDefinition]
        public static long GetStaticArrayLongLength(Array array, int dimension)
        {
          // Cases are relative to a pooled offset: when Rank equals the offset the call lands in
          // case 0, one above it lands in case 1, and any other rank skips both.
          switch (array.Rank - ConstantPool.GetInt32(66069))
          {
            case 0:
              // Only dimension 0 is served here; any other dimension breaks out to the pooled
              // default below.
              switch (dimension)
              {
                case 0:
                  return _GetStaticArray1DLongLength0<long>(array);
              }
              break;
            case 1:
              switch (dimension)
              {
                // Dimensions 0 and 1 each have their own routine; other dimensions fall through to
                // the default.
                case 0:
                  return _GetStaticArray2DLongLength0<long>(array);
                case 1:
                  return _GetStaticArray2DLongLength1<long>(array);
              }
              break;
          }
          // Reached for every rank or dimension not matched above, so callers get a pooled
          // fallback instead of an exception.
          return ConstantPool.GetInt64(66073);
        }


        [global::Microsoft.FSharp.Core.ReflectedDefinition]
        public static int GetStaticArrayLength(Array array, int dimension)
        {
          // Narrows the long length to int, so a length outside the int range does not keep its
          // value.
          return (int) GetStaticArrayLongLength(array, dimension);
        }
      }


      /// <summary>
      /// Wraps Operators.FailWith as an FSharpFunc so it can serve as a printf continuation; the
      /// four FailWith classes have identical bodies.
      /// </summary>
      [Serializable]
      internal class FailWithFunc0<T> : FSharpFunc<string, T>
      {
        internal FailWithFunc0()
        {
        }


        public override T Invoke(string message)
        {
          // FailWith raises System.Exception with the message, so the return is never reached.
          return Operators.FailWith<T>(message);
        }
      }


      [Serializable]
      internal class FailWithFunc1<T> : FSharpFunc<string, T>
      {
        internal FailWithFunc1()
        {
        }


        public override T Invoke(string message)
        {
          return Operators.FailWith<T>(message);
        }
      }


      [Serializable]
      internal class FailWithFunc2<T> : FSharpFunc<string, T>
      {
        internal FailWithFunc2()
        {
        }


        public override T Invoke(string message)
        {
          return Operators.FailWith<T>(message);
        }
      }


      [Serializable]
      internal class FailWithFunc3<T> : FSharpFunc<string, T>
      {
        internal FailWithFunc3()
        {
        }


        public override T Invoke(string message)
        {
          return Operators.FailWith<T>(message);
        }
      }


      /// <summary>
      /// Closure over a building context; Invoke translates a quotation expression with the
      /// expression builder from ExpressionBuilderSource.Get and the captured ctx.
      /// </summary>
      [Serializable]
      internal class TranslateExprFunc0 : FSharpFunc<FSharpExpr, Constructs.IRValue>
      {
        /// <summary>
        /// Set by the constructor and read on each Invoke, so every expression this object
        /// translates uses the same context.
        /// </summary>
        public IRModuleBuildingContext ctx;


        internal TranslateExprFunc0(IRModuleBuildingContext ctx)
        {
          this.ctx = ctx;
        }


        public override Constructs.IRValue Invoke(FSharpExpr expr)
        {
          return ExpressionBuilder.Build(ExpressionBuilderSource.Get(), this.ctx, expr);
        }
      }


      [Serializable]
      internal class TranslateExprFunc1 : FSharpFunc<FSharpExpr, Constructs.IRValue>
      {
        public IRModuleBuildingContext ctx;


        internal TranslateExprFunc1(IRModuleBuildingContext ctx)
        {
          this.ctx = ctx;
        }


        public override Constructs.IRValue Invoke(FSharpExpr expr)
        {
          return ExpressionBuilder.Build(ExpressionBuilderSource.Get(), this.ctx, expr);
        }
      }


      /// <summary>
      /// Handles instance calls with one argument whose receiver has a pointer or texture IR type,
      /// sending both values through a quotation call translator.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [Serializable]
      [SpecialName]
      internal sealed class PointerTextureCallBuilder0 : Builders.ICustomCallBuilder
      {

        FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
        {
          FSharpOption<Constructs.IRValue> fSharpOption = instance;
          // A null option means the call has no instance, and the builder declines it.
          if (fSharpOption != null)
          {
            FSharpOption<Constructs.IRValue> fSharpOption2 = fSharpOption;
            FSharpList<Constructs.IRValue> tailOrNull = args.TailOrNull;
            // For an F# list, a null TailOrNull means the list is empty, so at least one argument
            // must exist.
            if (tailOrNull != null)
            {
              FSharpList<Constructs.IRValue> tailOrNull2 = tailOrNull.TailOrNull;
              // The tail of the tail must be empty, so exactly one argument passes: [a] continues,
              // while [] or [a; b] returns null.
              if (tailOrNull2 == null)
              {
                Constructs.IRValue headOrDefault = args.HeadOrDefault;
                Constructs.IRValue value = fSharpOption2.Value;
                // The receiver's IR type alone decides which call definition is used.
                Constructs.IRType type = ValueUtilities.TypeOf(value);
                FSharpFunc<FSharpExpr, Constructs.IRValue> fSharpFunc;
                // Pointer is tested before texture, so a type matching both takes the pointer
                // path.
                if (PointerUtilities.Match(type) != null)
                {
                  fSharpFunc = PointerTranslateFactory0.Create(ctx);
                  // The argument list is rebuilt as [instance; argument], and null is passed as
                  // the instance option; the factory function lets the translator turn quotation
                  // sub-expressions into IR with this ctx.
                  return QuotationCallTranslator.Translate(QuotationCallTranslatorSource.Get(), fSharpFunc, ctx, null, PointerCallDefinition0, FSharpList<Constructs.IRValue>.Cons(value, FSharpList<Constructs.IRValue>.Cons(headOrDefault, FSharpList<Constructs.IRValue>.Empty)));
                }
                if (TexturesUtilities.Match(type) != null)
                {
                  fSharpFunc = TextureTranslateFactory0.Create(ctx);
                  return QuotationCallTranslator.Translate(QuotationCallTranslatorSource.Get(), fSharpFunc, ctx, null, TextureCallDefinition0, FSharpList<Constructs.IRValue>.Cons(value, FSharpList<Constructs.IRValue>.Cons(headOrDefault, FSharpList<Constructs.IRValue>.Empty)));
                }
                // The receiver is neither pointer nor texture, so None lets the call be handled
                // elsewhere.
                return null;
              }
            }
          }
          return null;
        }
      }


      /// <summary>
      /// Same as TranslateExprFunc0: translates expressions with the captured context.
      /// </summary>
      [Serializable]
      internal class TranslateExprFunc2 : FSharpFunc<FSharpExpr, Constructs.IRValue>
      {
        public IRModuleBuildingContext ctx;


        internal TranslateExprFunc2(IRModuleBuildingContext ctx)
        {
          this.ctx = ctx;
        }


        public override Constructs.IRValue Invoke(FSharpExpr expr)
        {
          return ExpressionBuilder.Build(ExpressionBuilderSource.Get(), this.ctx, expr);
        }
      }


      /// <summary>
      /// Same as TranslateExprFunc0: translates expressions with the captured context.
      /// </summary>
      [Serializable]
      internal class TranslateExprFunc3 : FSharpFunc<FSharpExpr, Constructs.IRValue>
      {
        public IRModuleBuildingContext ctx;


        internal TranslateExprFunc3(IRModuleBuildingContext ctx)
        {
          this.ctx = ctx;
        }


        public override Constructs.IRValue Invoke(FSharpExpr expr)
        {
          return ExpressionBuilder.Build(ExpressionBuilderSource.Get(), this.ctx, expr);
        }
      }


      /// <summary>
      /// Same shape checks as PointerTextureCallBuilder0, but it uses the set-1 factories and call
      /// definitions.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [Serializable]
      [SpecialName]
      internal sealed class PointerTextureCallBuilder1 : Builders.ICustomCallBuilder
      {

        FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
        {
          FSharpOption<Constructs.IRValue> fSharpOption = instance;
          if (fSharpOption != null)
          {
            FSharpOption<Constructs.IRValue> fSharpOption2 = fSharpOption;
            FSharpList<Constructs.IRValue> tailOrNull = args.TailOrNull;
            if (tailOrNull != null)
            {
              FSharpList<Constructs.IRValue> tailOrNull2 = tailOrNull.TailOrNull;
              // Exactly one argument is required here too; an empty list or a list of two or more
              // returns null.
              if (tailOrNull2 == null)
              {
                Constructs.IRValue headOrDefault = args.HeadOrDefault;
                Constructs.IRValue value = fSharpOption2.Value;
                Constructs.IRType type = ValueUtilities.TypeOf(value);
                FSharpFunc<FSharpExpr, Constructs.IRValue> fSharpFunc;
                // Pointer wins over texture when both patterns match.
                if (PointerUtilities.Match(type) != null)
                {
                  fSharpFunc = PointerTranslateFactory1.Create(ctx);
                  return QuotationCallTranslator.Translate(QuotationCallTranslatorSource.Get(), fSharpFunc, ctx, null, PointerCallDefinition1, FSharpList<Constructs.IRValue>.Cons(value, FSharpList<Constructs.IRValue>.Cons(headOrDefault, FSharpList<Constructs.IRValue>.Empty)));
                }
                if (TexturesUtilities.Match(type) != null)
                {
                  fSharpFunc = TextureTranslateFactory1.Create(ctx);
                  return QuotationCallTranslator.Translate(QuotationCallTranslatorSource.Get(), fSharpFunc, ctx, null, TextureCallDefinition1, FSharpList<Constructs.IRValue>.Cons(value, FSharpList<Constructs.IRValue>.Cons(headOrDefault, FSharpList<Constructs.IRValue>.Empty)));
                }
                return null;
              }
            }
          }
          return null;
        }
      }


      /// <summary>
      /// Turns a static, argument-free generic call into a constant of the element type of the
      /// fixed array named by a generic argument.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.Closure)]
      [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
      [Serializable]
      [SpecialName]
      internal sealed class ZeroFixedArrayCallBuilder : Builders.ICustomCallBuilder
      {

        FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> instance, MethodInfo method, FSharpList<Constructs.IRValue> args)
        {
          // An empty args list has a null TailOrNull, so this accepts only static calls with no
          // arguments.
          if (instance == null && args.TailOrNull == null)
          {
            // The generic argument at a pooled index is translated to an IR type, and that type
            // alone decides the constant returned.
            Type type = ((MethodBase) method).GetGenericArguments()[ConstantPool.GetInt32(66081)];
            Constructs.IRType irType = TypeTranslator.Translate(TypeTranslatorSource.Get(), ctx, type);
            if (IntegerFixedArrayPattern.Match(irType) != null)
            {
              // Width and signedness are both read from the fixed array's integer element type.
              int bits = IntegerBits.Of(IntegerElementType.Of(irType));
              bool signed = IntegerSignedness.IsSigned(IntegerElementType.Of(irType));
              // Pooled widths are tested in turn for the byte, 16-bit, 32-bit and 64-bit branches;
              // in each, signedness chooses the signed or unsigned constant type, and the pooled
              // value is cast to it.
              if (bits == ConstantPool.GetInt32(66085))
              {
                if (signed)
                {
                  return FSharpOption<Constructs.IRValue>.Some(SByteConstant.Create(ConstantFactory.Get(), ctx, (sbyte) ConstantPool.GetInt32(66133)));
                }
                return FSharpOption<Constructs.IRValue>.Some(ByteConstant.Create(ConstantFactory.Get(), ctx, (byte) ConstantPool.GetInt32(66137)));
              }
              if (bits == ConstantPool.GetInt32(66089))
              {
                if (signed)
                {
                  return FSharpOption<Constructs.IRValue>.Some(Int16Constant.Create(ConstantFactory.Get(), ctx, (short) ConstantPool.GetInt32(66125)));
                }
                return FSharpOption<Constructs.IRValue>.Some(UInt16Constant.Create(ConstantFactory.Get(), ctx, (ushort) ConstantPool.GetInt32(66129)));
              }
              if (bits == ConstantPool.GetInt32(66093))
              {
                if (signed)
                {
                  return FSharpOption<Constructs.IRValue>.Some(Int32Constant.Create(ConstantFactory.Get(), ctx, ConstantPool.GetInt32(66117)));
                }
                return FSharpOption<Constructs.IRValue>.Some(UInt32Constant.Create(ConstantFactory.Get(), ctx, (uint) ConstantPool.GetInt32(66121)));
              }
              if (bits == ConstantPool.GetInt32(66097))
              {
                if (signed)
                {
                  // The 64-bit branch reads its values with GetInt64 rather than GetInt32; the
                  // unsigned one is cast from that long.
                  return FSharpOption<Constructs.IRValue>.Some(Int64Constant.Create(ConstantFactory.Get(), ctx, ConstantPool.GetInt64(66101)));
                }
                return FSharpOption<Constructs.IRValue>.Some(UInt64Constant.Create(ConstantFactory.Get(), ctx, (ulong) ConstantPool.GetInt64(66109)));
              }
              // An integer element width that matches none of the four branches yields None.
              return null;
            }
            if (FloatFixedArrayPattern.Match(irType) != null)
            {
              // Only the float kind whose tag equals the pooled tag gets a Single constant; any
              // other float kind falls to Double.
              if (FloatKindTag.Of(FloatKind.Of(FloatElementType.Of(irType))) == ConstantPool.GetInt32(66141))
              {
                return FSharpOption<Constructs.IRValue>.Some(SingleConstant.Create(ConstantFactory.Get(), ctx, ConstantPool.GetSingle(66145)));
              }
              return FSharpOption<Constructs.IRValue>.Some(DoubleConstant.Create(ConstantFactory.Get(), ctx, ConstantPool.GetDouble(66149)));
            }
            // The IR type is neither an integer nor a float fixed array, so no constant is made.
            return null;
          }
          // A call with an instance or with arguments is not handled by this builder.
          return null;
        }
      }
    }
  }
}
